/*
 * Draws a gray button bar along the bottom edge of a region and splits it into one to eight equal
 * slots. Each slot gets a white outline and a centred Courier New label. Labels come from
 * ButtonString(), split on '-', and are used in order. Besides drawing, the method leaves the
 * layout in fields: the whole bar in AlarmScreenButtonRect, slots 0–3 in AlarmScreenButtonbtnRect,
 * and slots 4–7 in AlarmScreenButtonbtnRect5. It also sets btnsizeData, holding one
 * "x,y,width,height,label" entry per slot. Each branch repeats the same steps with its own slot
 * width and offsets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassList
{
    public partial class NewAlarmWindow : Rectangular
    {
        /// <summary>
        /// Paints the bar with pG and records its geometry. tx1 and tx2 give the left and right
        /// edges and ty2 the bottom edge; ty2 minus 29 is the top of the bar. NumberOfButtons picks
        /// one of eight hard-coded branches; any other value draws nothing and changes no field.
        /// btnHight - 1 becomes the height of every slot. The ref arguments are read but never
        /// assigned here, so the caller's values come back unchanged.
        /// </summary>
        private void DynamicDisplayButton(Graphics pG, ref int tx1, ref int tx2, ref int ty1, ref int ty2, int NumberOfButtons, int btnHight, int btnWidth)
        {
            TextWizard lw = new TextWizard();
            // This format centres each label both ways inside its slot rectangle. It is the one
            // passed to every DrawString call below.
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center; sf.Alignment = StringAlignment.Center;
            string btnText; string[] diaStr; Brush btnTextBrushColor; Font btnFont; StringFormat sfN;
            // The branches differ only in slot count, slot offsets and which arrays they fill. A
            // change to the bar's height, colours or data format has to be made in all eight.
            if (NumberOfButtons == 1)
            {
                // Every branch runs inside a try with an empty catch. If ButtonString() yields
                // fewer '-'-separated labels than NumberOfButtons, or a target array is too short,
                // an index exception stops the branch partway. The slots already drawn and
                // assigned stay as they are, and btnsizeData keeps whatever it held before the
                // call.
                try
                {
                    // Splitting on '-' means a label cannot itself contain '-'. Text "OK-Cancel"
                    // gives diaStr = ["OK", "Cancel"], and diaStr[i] labels slot i.
                    btnText = ButtonString(); diaStr = btnText.Split('-');
                    // The bar height is reset to 29 on every call, before any geometry uses it.
                    // Every y value below derives from ty2 - 29, so the bar sits exactly on the
                    // region's bottom edge.
                    _alarmDisplayButtonBarHight = 29; btnTextBrushColor = new SolidBrush(Color.Gray);
                    btnFont = new Font("Courier New", 10); sfN = new StringFormat(StringFormatFlags.NoWrap);
                    sfN.LineAlignment = StringAlignment.Center;
                    // The full-width bar rectangle is stored in a field as well as painted. With
                    // tx1 = 0, tx2 = 300 and ty2 = 200 it is (0, 171, 300, 29).
                    AlarmScreenButtonRect = new Rectangle(tx1, ty2 - _alarmDisplayButtonBarHight, tx2 - tx1, (int)_alarmDisplayButtonBarHight);
                    // The fill comes before any outline or text, so the white lines and labels
                    // drawn next land on top of the gray.
                    pG.FillRectangle(new SolidBrush(Color.Gray), AlarmScreenButtonRect);
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonRect);

                    // With a single button the slot spans the whole bar width, so no division is
                    // needed.
                    int w = tx2 - tx1;
                    // The slot starts one pixel below the bar's top edge and is btnHight - 1 tall,
                    // so it sits inside the bar outline. With ty2 = 200 and btnHight = 29 it is
                    // (tx1, 172, width, 28).
                    AlarmScreenButtonbtnRect[0] = new Rectangle(tx1, ty2 - _alarmDisplayButtonBarHight + 1, tx2 - tx1, btnHight - 1);
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[0]);
                    pG.DrawString(diaStr[0], btnFont, Brushes.White, AlarmScreenButtonbtnRect[0], sf);
                    // The entry is built with a trailing '-' and then split. The resulting array
                    // holds the one "x,y,w,h,label" entry followed by an empty string. Any label
                    // containing ',' adds extra comma-separated fields to its entry.
                    btnsizeData = ((tx1 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[0].ToString() + "-").Split('-');
                }
                catch (Exception ex)
                {
                }
            }
            else if (NumberOfButtons == 2)
            {
                try
                {
                    TextFormatFlags flag = TextFormatFlags.HorizontalCenter;
                    btnText = ButtonString(); diaStr = btnText.Split('-');
                    _alarmDisplayButtonBarHight = 29; btnTextBrushColor = new SolidBrush(Color.Gray);
                    btnFont = new Font("Courier New", 10); sfN = new StringFormat(StringFormatFlags.NoWrap);
                    sfN.LineAlignment = StringAlignment.Center;
                    // This is the same bar rectangle as in every branch; only the slot width
                    // changes.
                    AlarmScreenButtonRect = new Rectangle(tx1, ty2 - _alarmDisplayButtonBarHight, tx2 - tx1, (int)_alarmDisplayButtonBarHight);
                    // Integer division drops the remainder, so with an odd bar width the last
                    // pixel column is not covered by a slot. For example, width 301 gives w = 150,
                    // and the two slots cover columns 1–150 and 151–300.
                    int w = (tx2 - tx1) / 2;

                    pG.FillRectangle(new SolidBrush(Color.Gray), AlarmScreenButtonRect);
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonRect);
                    // The first slot starts one pixel right of tx1, just inside the bar's left
                    // border line.
                    AlarmScreenButtonbtnRect[0] = new Rectangle(tx1 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    // The text accumulates one "x,y,w,h,label-" piece per slot, in slot order. It
                    // is only split into btnsizeData once every slot has been added.
                    string data = (tx1 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[0].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[0]);
                    pG.DrawString(diaStr[0], btnFont, Brushes.White, AlarmScreenButtonbtnRect[0], sf);
                    // The second slot begins at tx1 + w + 1. With tx1 = 0 and w = 150 the slots
                    // start at x = 1 and x = 151.
                    AlarmScreenButtonbtnRect[1] = new Rectangle(tx1 + w + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    // This entry's x is computed as tx1 + w + 2, a separate expression from the
                    // rectangle's x on the line above. A change to one does not update the other.
                    data += (tx1 + w + 2).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[1].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[1]);
                    pG.DrawString(diaStr[1], btnFont, Brushes.White, AlarmScreenButtonbtnRect[1], sf);
                    // Two slots produce three array entries, the last one empty because of the
                    // trailing '-'.
                    btnsizeData = data.Split('-');
                }
                catch (Exception ex)
                {
                }
            }
            else if (NumberOfButtons == 3)
            {
                try
                {
                    btnText = ButtonString(); diaStr = btnText.Split('-');
                    _alarmDisplayButtonBarHight = 29; btnTextBrushColor = new SolidBrush(Color.Gray);
                    btnFont = new Font("Courier New", 10); sfN = new StringFormat(StringFormatFlags.NoWrap);
                    sfN.LineAlignment = StringAlignment.Center;
                    AlarmScreenButtonRect = new Rectangle(tx1, ty2 - _alarmDisplayButtonBarHight, tx2 - tx1, (int)_alarmDisplayButtonBarHight);

                    // Worked example with tx1 = 0, tx2 = 300, ty2 = 200 and btnHight = 29. Here w
                    // = 100, and the slots come out as (1,172,100,28), (102,172,100,28) and
                    // (201,172,100,28).
                    int w = (tx2 - tx1) / 3;

                    pG.FillRectangle(new SolidBrush(Color.Gray), AlarmScreenButtonRect);
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonRect);

                    AlarmScreenButtonbtnRect[0] = new Rectangle(tx1 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[0]);
                    pG.DrawString(diaStr[0], btnFont, Brushes.White, AlarmScreenButtonbtnRect[0], sf);
                    string data = (tx1 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[0].ToString() + "-";

                    // The second slot is shifted two pixels past w, where the first and third are
                    // shifted one. This makes the gaps between outlines uneven by a pixel.
                    AlarmScreenButtonbtnRect[1] = new Rectangle(tx1 + w + 2, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[1]);
                    pG.DrawString(diaStr[1], btnFont, Brushes.White, AlarmScreenButtonbtnRect[1], sf);
                    data += (tx1 + w + 2).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[1].ToString() + "-";

                    // The third slot's left edge is tx1 + 2w + 1, so with w = 100 it starts at 201
                    // and ends at 300.
                    AlarmScreenButtonbtnRect[2] = new Rectangle(tx1 + w * 2 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[2]);
                    pG.DrawString(diaStr[2], btnFont, Brushes.White, AlarmScreenButtonbtnRect[2], sf);
                    data += (tx1 + w * 2 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[2].ToString() + "-";
                    // For the example labels "A-B-C" this yields ["1,172,100,28,A",
                    // "102,172,100,28,B", "201,172,100,28,C", ""].
                    btnsizeData = data.Split('-');
                }
                catch (Exception ex)
                {
                }
            }
            else if (NumberOfButtons == 4)
            {
                try
                {
                    btnText = ButtonString(); diaStr = btnText.Split('-');
                    // The four-button layout fills all four entries of AlarmScreenButtonbtnRect.
                    // That array must therefore hold at least four rectangles, or the branch stops
                    // at the first index that is out of range.
                    _alarmDisplayButtonBarHight = 29; btnTextBrushColor = new SolidBrush(Color.White);
                    btnFont = new Font("Courier New", 10); sfN = new StringFormat(StringFormatFlags.NoWrap);
                    sfN.LineAlignment = StringAlignment.Center;
                    AlarmScreenButtonRect = new Rectangle(tx1, ty2 - _alarmDisplayButtonBarHight, tx2 - tx1, (int)_alarmDisplayButtonBarHight);

                    // With a 300-pixel bar, w = 75. The slots start at 1, 77, 151 and 226 from
                    // tx1.
                    int w = (tx2 - tx1) / 4;

                    pG.FillRectangle(new SolidBrush(Color.Gray), AlarmScreenButtonRect);
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonRect);
                    AlarmScreenButtonbtnRect[0] = new Rectangle(tx1 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    string data = (tx1 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[0].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[0]);
                    pG.DrawString(diaStr[0], btnFont, Brushes.White, AlarmScreenButtonbtnRect[0], sf);

                    AlarmScreenButtonbtnRect[1] = new Rectangle(tx1 + w + 2, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w + 2).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[1].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[1]);
                    pG.DrawString(diaStr[1], btnFont, Brushes.White, AlarmScreenButtonbtnRect[1], sf);

                    AlarmScreenButtonbtnRect[2] = new Rectangle(tx1 + w * 2 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 2 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[2].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[2]);
                    pG.DrawString(diaStr[2], btnFont, Brushes.White, AlarmScreenButtonbtnRect[2], sf);

                    // The fourth slot is the last one that fits in AlarmScreenButtonbtnRect. Slots
                    // beyond it go to AlarmScreenButtonbtnRect5.
                    AlarmScreenButtonbtnRect[3] = new Rectangle(tx1 + w * 3 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 3 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[3].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[3]);
                    pG.DrawString(diaStr[3], btnFont, Brushes.White, AlarmScreenButtonbtnRect[3], sf);
                    // Four slots give four entries plus a trailing empty string in btnsizeData.
                    btnsizeData = data.Split('-');
                }
                catch (Exception ex) { }
            }
            else if (NumberOfButtons == 5)
            {
                try
                {
                    btnText = ButtonString(); diaStr = btnText.Split('-');
                    _alarmDisplayButtonBarHight = 29; btnTextBrushColor = new SolidBrush(Color.White);
                    btnFont = new Font("Courier New", 10); sfN = new StringFormat(StringFormatFlags.NoWrap);
                    sfN.LineAlignment = StringAlignment.Center;
                    AlarmScreenButtonRect = new Rectangle(tx1, ty2 - _alarmDisplayButtonBarHight, tx2 - tx1, (int)_alarmDisplayButtonBarHight);

                    // With a 300-pixel bar, w = 60. Unlike the other branches, slots 1–4 add no
                    // pixel offset.
                    int w = (tx2 - tx1) / 5;
                    pG.FillRectangle(new SolidBrush(Color.Gray), AlarmScreenButtonRect);
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonRect);

                    AlarmScreenButtonbtnRect[0] = new Rectangle(tx1 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    string data = (tx1 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[0].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[0]);
                    pG.DrawString(diaStr[0], btnFont, Brushes.White, AlarmScreenButtonbtnRect[0], sf);

                    // Slots from here on start at tx1 + w·i exactly. With tx1 = 0 and w = 60 the
                    // left edges are 1, 60, 120, 180 and 240.
                    AlarmScreenButtonbtnRect[1] = new Rectangle(tx1 + w * 1 + 0, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 1 + 0).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[1].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[1]);
                    pG.DrawString(diaStr[1], btnFont, Brushes.White, AlarmScreenButtonbtnRect[1], sf);

                    AlarmScreenButtonbtnRect[2] = new Rectangle(tx1 + w * 2 + 0, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 2 + 0).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[2].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[2]);
                    pG.DrawString(diaStr[2], btnFont, Brushes.White, AlarmScreenButtonbtnRect[2], sf);

                    AlarmScreenButtonbtnRect[3] = new Rectangle(tx1 + w * 3 + 0, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 3 + 0).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[3].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[3]);
                    pG.DrawString(diaStr[3], btnFont, Brushes.White, AlarmScreenButtonbtnRect[3], sf);

                    // The fifth slot is stored at index 0 of AlarmScreenButtonbtnRect5. Index i of
                    // that array always holds slot 4 + i.
                    AlarmScreenButtonbtnRect5[0] = new Rectangle(tx1 + w * 4 + 0, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 4 + 0).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[4].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect5[0]);
                    pG.DrawString(diaStr[4], btnFont, Brushes.White, AlarmScreenButtonbtnRect5[0], sf);
                    btnsizeData = data.Split('-');
                }
                catch (Exception ex) { }
            }
            else if (NumberOfButtons == 6)
            {
                try
                {
                    btnText = ButtonString(); diaStr = btnText.Split('-');
                    _alarmDisplayButtonBarHight = 29; btnTextBrushColor = new SolidBrush(Color.Gray);
                    btnFont = new Font("Courier New", 10); sfN = new StringFormat(StringFormatFlags.NoWrap);
                    sfN.LineAlignment = StringAlignment.Center;
                    AlarmScreenButtonRect = new Rectangle(tx1, ty2 - _alarmDisplayButtonBarHight, tx2 - tx1, (int)_alarmDisplayButtonBarHight);

                    // With a 300-pixel bar, w = 50. Left edges run 1, 52, 101, 151, 202 and 251,
                    // alternating offsets of one and two pixels.
                    int w = (tx2 - tx1) / 6;
                    pG.FillRectangle(new SolidBrush(Color.Gray), AlarmScreenButtonRect);
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonRect);

                    AlarmScreenButtonbtnRect[0] = new Rectangle(tx1 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    string data = (tx1 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[0].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[0]);
                    pG.DrawString(diaStr[0], btnFont, Brushes.White, AlarmScreenButtonbtnRect[0], sf);

                    // The two-pixel offset here matches the entry written on the next line. Both
                    // use tx1 + w + 2.
                    AlarmScreenButtonbtnRect[1] = new Rectangle(tx1 + w * 1 + 2, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 1 + 2).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[1].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[1]);
                    pG.DrawString(diaStr[1], btnFont, Brushes.White, AlarmScreenButtonbtnRect[1], sf);

                    AlarmScreenButtonbtnRect[2] = new Rectangle(tx1 + w * 2 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 2 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[2].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[2]);
                    pG.DrawString(diaStr[2], btnFont, Brushes.White, AlarmScreenButtonbtnRect[2], sf);

                    AlarmScreenButtonbtnRect[3] = new Rectangle(tx1 + w * 3 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 3 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[3].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[3]);
                    pG.DrawString(diaStr[3], btnFont, Brushes.White, AlarmScreenButtonbtnRect[3], sf);

                    // The fifth slot goes into AlarmScreenButtonbtnRect5[0], as in the five-button
                    // layout, but with a +2 offset instead of +0.
                    AlarmScreenButtonbtnRect5[0] = new Rectangle(tx1 + w * 4 + 2, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 4 + 2).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[4].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect5[0]);
                    pG.DrawString(diaStr[4], btnFont, Brushes.White, AlarmScreenButtonbtnRect5[0], sf);

                    // The sixth slot fills AlarmScreenButtonbtnRect5[1] and takes the sixth label,
                    // diaStr[5].
                    AlarmScreenButtonbtnRect5[1] = new Rectangle(tx1 + w * 5 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 5 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[5].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect5[1]);
                    pG.DrawString(diaStr[5], btnFont, Brushes.White, AlarmScreenButtonbtnRect5[1], sf);
                    btnsizeData = data.Split('-');
                }
                catch (Exception ex) { }
            }
            else if (NumberOfButtons == 7)
            {
                try
                {
                    btnText = ButtonString(); diaStr = btnText.Split('-');
                    _alarmDisplayButtonBarHight = 29; btnTextBrushColor = new SolidBrush(Color.Gray);
                    btnFont = new Font("Courier New", 10); sfN = new StringFormat(StringFormatFlags.NoWrap);
                    sfN.LineAlignment = StringAlignment.Center;
                    AlarmScreenButtonRect = new Rectangle(tx1, ty2 - _alarmDisplayButtonBarHight, tx2 - tx1, (int)_alarmDisplayButtonBarHight);

                    // With a 300-pixel bar, w = 42 and the remainder of 6 pixels is left uncovered
                    // at the right. Left edges run 1, 44, 85, 127, 170, 212 and 253.
                    int w = (tx2 - tx1) / 7;
                    pG.FillRectangle(new SolidBrush(Color.Gray), AlarmScreenButtonRect);
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonRect);

                    AlarmScreenButtonbtnRect[0] = new Rectangle(tx1 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    string data = (tx1 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[0].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[0]);
                    pG.DrawString(diaStr[0], btnFont, Brushes.White, AlarmScreenButtonbtnRect[0], sf);

                    AlarmScreenButtonbtnRect[1] = new Rectangle(tx1 + w * 1 + 2, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 1 + 2).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[1].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[1]);
                    pG.DrawString(diaStr[1], btnFont, Brushes.White, AlarmScreenButtonbtnRect[1], sf);

                    AlarmScreenButtonbtnRect[2] = new Rectangle(tx1 + w * 2 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 2 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[2].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[2]);
                    pG.DrawString(diaStr[2], btnFont, Brushes.White, AlarmScreenButtonbtnRect[2], sf);

                    AlarmScreenButtonbtnRect[3] = new Rectangle(tx1 + w * 3 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 3 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[3].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[3]);
                    pG.DrawString(diaStr[3], btnFont, Brushes.White, AlarmScreenButtonbtnRect[3], sf);

                    AlarmScreenButtonbtnRect5[0] = new Rectangle(tx1 + w * 4 + 2, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 4 + 2).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[4].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect5[0]);
                    pG.DrawString(diaStr[4], btnFont, Brushes.White, AlarmScreenButtonbtnRect5[0], sf);

                    AlarmScreenButtonbtnRect5[1] = new Rectangle(tx1 + w * 5 + 2, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 5 + 2).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[5].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect5[1]);
                    pG.DrawString(diaStr[5], btnFont, Brushes.White, AlarmScreenButtonbtnRect5[1], sf);

                    // The seventh slot uses AlarmScreenButtonbtnRect5[2], so that array needs at
                    // least three entries for this layout.
                    AlarmScreenButtonbtnRect5[2] = new Rectangle(tx1 + w * 6 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 6 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[6].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect5[2]);
                    pG.DrawString(diaStr[6], btnFont, Brushes.White, AlarmScreenButtonbtnRect5[2], sf);
                    btnsizeData = data.Split('-');
                }
                catch (Exception ex) { }
            }
            else if (NumberOfButtons == 8)
            {
                try
                {
                    btnText = ButtonString(); diaStr = btnText.Split('-');
                    _alarmDisplayButtonBarHight = 29; btnTextBrushColor = new SolidBrush(Color.Gray);
                    btnFont = new Font("Courier New", 10); sfN = new StringFormat(StringFormatFlags.NoWrap);
                    sfN.LineAlignment = StringAlignment.Center;

                    AlarmScreenButtonRect = new Rectangle(tx1, ty2 - _alarmDisplayButtonBarHight, tx2 - tx1, (int)_alarmDisplayButtonBarHight);

                    // With a 320-pixel bar, w = 40. The eight slots' rectangles start at 1, 42,
                    // 81, 121, 162, 202, 241 and 282 from tx1.
                    int w = (tx2 - tx1) / 8;
                    pG.FillRectangle(new SolidBrush(Color.Gray), AlarmScreenButtonRect);
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonRect);

                    AlarmScreenButtonbtnRect[0] = new Rectangle(tx1 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    string data = (tx1 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[0].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[0]);
                    pG.DrawString(diaStr[0], btnFont, Brushes.White, AlarmScreenButtonbtnRect[0], sf);

                    AlarmScreenButtonbtnRect[1] = new Rectangle(tx1 + w * 1 + 2, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 1 + 2).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[1].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[1]);
                    pG.DrawString(diaStr[1], btnFont, Brushes.White, AlarmScreenButtonbtnRect[1], sf);

                    AlarmScreenButtonbtnRect[2] = new Rectangle(tx1 + w * 2 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 2 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[2].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[2]);
                    pG.DrawString(diaStr[2], btnFont, Brushes.White, AlarmScreenButtonbtnRect[2], sf);

                    AlarmScreenButtonbtnRect[3] = new Rectangle(tx1 + w * 3 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 3 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[3].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect[3]);
                    pG.DrawString(diaStr[3], btnFont, Brushes.White, AlarmScreenButtonbtnRect[3], sf);

                    // The rectangle here uses tx1 + w·4 + 2, while the entry on the next line uses
                    // tx1 + w·4 + 1. Both expressions are kept separately.
                    AlarmScreenButtonbtnRect5[0] = new Rectangle(tx1 + w * 4 + 2, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 4 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[4].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect5[0]);
                    pG.DrawString(diaStr[4], btnFont, Brushes.White, AlarmScreenButtonbtnRect5[0], sf);

                    AlarmScreenButtonbtnRect5[1] = new Rectangle(tx1 + w * 5 + 2, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 5 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[5].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect5[1]);
                    pG.DrawString(diaStr[5], btnFont, Brushes.White, AlarmScreenButtonbtnRect5[1], sf);

                    AlarmScreenButtonbtnRect5[2] = new Rectangle(tx1 + w * 6 + 1, ty2 - _alarmDisplayButtonBarHight + 1, w, btnHight - 1);
                    data += (tx1 + w * 6 + 1).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[6].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect5[2]);
                    pG.DrawString(diaStr[6], btnFont, Brushes.White, AlarmScreenButtonbtnRect5[2], sf);

                    // The last slot is drawn one pixel wider than w, at w + 1. The entry on the
                    // next line records its width as w.
                    AlarmScreenButtonbtnRect5[3] = new Rectangle(tx1 + w * 7 + 2, ty2 - _alarmDisplayButtonBarHight + 1, w + 1, btnHight - 1);
                    data += (tx1 + w * 7 + 2).ToString() + "," + (ty2 - _alarmDisplayButtonBarHight + 1).ToString() + "," + w.ToString() + "," + (btnHight - 1).ToString() + "," + diaStr[7].ToString() + "-";
                    pG.DrawRectangle(Pens.White, AlarmScreenButtonbtnRect5[3]);
                    pG.DrawString(diaStr[7], btnFont, Brushes.White, AlarmScreenButtonbtnRect5[3], sf);
                    // Eight slots give nine array entries, the last one empty. This completes the
                    // largest layout: four rectangles in AlarmScreenButtonbtnRect and four in
                    // AlarmScreenButtonbtnRect5.
                    btnsizeData = data.Split('-');
                }
                catch (Exception ex) { }
            }
        }
    }
}
