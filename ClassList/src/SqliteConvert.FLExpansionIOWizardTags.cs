/*
 * Fills the shared tag list with "MW" plus a two-digit group (1 to 16) and register, replacing any
 * earlier list.
 */
using System.Data.SQLite;

namespace ClassList
{
    public partial class SqliteConvert
    {
        private void TotalFL_ExepansionIOWizardTags()
        {

            TotalFL_ExpansionIOWizardTags = new System.Collections.Generic.List<string>();

            TotalFL_ExpansionIOWizardTags.Clear();

            for (int group = 1; group <= 16; group++)
            {
                for (int register = 0; register <= 20; register++)
                {
                    // Zero padding makes group 3, register 7 become MW0307.
                    TotalFL_ExpansionIOWizardTags.Add(string.Format("MW{0:D2}{1:D2}", group, register));
                }

                // Register 21 is skipped, so each group gets 22 tags, 352 in all.
                TotalFL_ExpansionIOWizardTags.Add(string.Format("MW{0:D2}22", group));
            }

        }
    }
}
