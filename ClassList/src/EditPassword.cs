/*
 * Defines a rectangular screen object whose type code is 45, and keeps its corner points
 * (_shapeTL/_shapeBR) in step with a packed struct (_shapeEV3Shape) that sets the binary byte
 * sizes. The constructors set the corners, the default line and fill colors from the product color
 * table, and the byte sizes. Draw and SetTotalSize refresh the struct's corners and sizes. Read
 * and Write handle the binary form: animation data first, then the indirect-address tag bytes.
 * ReadXML and WriteXML persist the object id and tag id through an XML file named after the type
 * code inside a given folder.
 */
using System;

using System.Drawing;


using System.IO;

using System.Data;

using System.Windows.Forms;

using System.Runtime.InteropServices;






namespace ClassList

{
	[Serializable()]

	public class EditPassword : Rectangular

	{

		/// <summary>
		/// Builds a 10 by 10 box at the origin, setting both the struct corners and the point
		/// fields.
		/// </summary>
		public EditPassword() : base()

		{

			_shapeEV3Shape._TopLeftX = 0;

			_shapeEV3Shape._TopLeftY = 0;

			_shapeEV3Shape._BottomRightX = 10;

			_shapeEV3Shape._BottomRightY = 10;

			_shapeTL.X = 0;

			_shapeTL.Y = 0;

			_shapeBR.X = 10;

			_shapeBR.Y = 10;

			_shapeID = DrawingObjects.EDITPASSWORD;

			_shapeEV3Shape._ObjectType = Convert.ToByte(45);

			_shapeEV3Shape._Thickness = 0;

			// The line color is kept twice: as a Color and, through GetColorIndex, as an index in
			// the struct's _FGColor. The fill color below is kept only as a Color here.
			int colorIndex = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0);

			_shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);

			_shapeEV3Shape._FGColor = GetColorIndex(_shapeLineColor);

			colorIndex = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26);

			_shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);

			// The two sizes differ by 8. For example, a 20-byte struct and a 4-byte tag give 20
			// and 28. Convert.ToByte throws OverflowException above 255.
			_shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4);

			_shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 4);

		}

		public EditPassword(int pStartX, int pStartY, int pEndX, int pEndY)

		{




			// Convert.ToInt16 throws OverflowException for coordinates outside -32768 to 32767.
			_shapeEV3Shape._TopLeftX = Convert.ToInt16(pStartX);

			_shapeEV3Shape._TopLeftY = Convert.ToInt16(pStartY);

			_shapeEV3Shape._BottomRightX = Convert.ToInt16(pEndX);

			_shapeEV3Shape._BottomRightY = Convert.ToInt16(pEndY);

			_shapeEV3Shape._ZLevel = 0;

			_shapeTL.X = pStartX;

			_shapeTL.Y = pStartY;

			_shapeBR.X = pEndX;

			_shapeBR.Y = pEndY;

			// Height and width are plain differences, so they are negative when an end coordinate
			// is less than its start.
			_shapeHeight = pEndY - pStartY;

			_shapeWidth = pEndX - pStartX;

			_shapeZLevel = 0;



			_shapeEV3Shape._Thickness = 0;

			int colorIndex = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 0);

			_shapeLineColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);

			_shapeEV3Shape._FGColor = GetColorIndex(_shapeLineColor);

			colorIndex = CommonConstants.GetInitializationColorIndex(CommonConstants.ProductDataInfo.ColorArray.GetLength(0), 26);

			_shapeFillColor = Color.FromArgb(CommonConstants.ProductDataInfo.ColorArray[colorIndex, 0], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 1], CommonConstants.ProductDataInfo.ColorArray[colorIndex, 2]);



			_shapeID = DrawingObjects.EDITPASSWORD;

			_shapeEV3Shape._ObjectType = Convert.ToByte(45);

			_shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4);

			_shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + 4);

			




		}



		/// <summary>
		/// PG is not used. The method only copies the current corner points into the struct so that
		/// it matches any move or resize.
		/// </summary>
		public override void Draw(Graphics PG)

		{

			_shapeEV3Shape._TopLeftX = Convert.ToInt16(_shapeTL.X);

			_shapeEV3Shape._TopLeftY = Convert.ToInt16(_shapeTL.Y);

			_shapeEV3Shape._BottomRightX = Convert.ToInt16(_shapeBR.X);

			_shapeEV3Shape._BottomRightY = Convert.ToInt16(_shapeBR.Y);

		}



		public override void SetTotalSize()

		{

			int temp;

			temp = GetShapeAnimationBytes(); //Add additional bytes based on the Animation Property of the object.

			// The animation byte count goes into both sizes. Here the object size is the struct
			// size plus the tag length, with no extra 4: a 20-byte struct, a 4-byte tag and 6
			// animation bytes give 26 and 30.
			_shapeEV3Shape._ScreenObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length - 4 + temp);

			_shapeObjectSize = Convert.ToByte(Marshal.SizeOf(_shapeEV3Shape) + ShapeIndirectAddressTag.Length + temp);

		}



		/// <summary>
		/// The order must match Write: animation first, then the tag bytes.
		/// </summary>
		public override void Read(FileStream pfilestream)

		{

			ReadAnimation(pfilestream);

			pfilestream.Read(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

		}



		public override void Write(System.IO.FileStream pfilestream)

		{

			WriteAnimation(pfilestream);

			pfilestream.Write(ShapeIndirectAddressTag, 0, ShapeIndirectAddressTag.Length);

		}



		public override void ReadXML(FileStream pfilestream, string pFilePath, int pObjID)

		{

			DataSet ds = new DataSet();

			// Builds the same folder + "\45" + extension path that WriteXML saves to.
			pFilePath = pFilePath + "\\" + Convert.ToString(45) + CommonConstants.objectXMLFileExtension;

			ds.ReadXml(pFilePath);

			DataTable AnimationTable = ds.Tables["Animation"];

			// The ObjInfo table is required. If the file has none, the Select below throws.
			DataTable ObjInfoTable = ds.Tables["ObjInfo"];
			DataRow[] SelectAnimationRows;

			if (ds.Tables.Contains("Animation"))

			{

				AnimationTable = ds.Tables["Animation"];

				// Only the first Animation row matching this object id is applied.
				SelectAnimationRows = AnimationTable.Select("ObjId ='" + pObjID + "'");

				if (SelectAnimationRows.Length > 0)

					ReadAnimationXML(pfilestream, SelectAnimationRows[0]);

			}

			DataRow[] ObjInfoRows = ObjInfoTable.Select("ObjId='" + pObjID + "'");

			// If several rows match, the last one wins. If none match, ObjectID and the tag id
			// keep their previous values.
			foreach (DataRow row in ObjInfoRows)

			{

				ObjectID = Convert.ToUInt32(row["ObjId"]);

				ShapeIdirectAddressTagID = Convert.ToInt32(row["IDTgID"]);

				// Tag ids found in the old-array list are replaced with the default register tag
				// id.
				if (ClassList.CommonConstants._intOldArrayTagID.Contains(ShapeIdirectAddressTagID))

					ShapeIdirectAddressTagID = ClassList.CommonConstants.DefaultRegTagId;

			}
			if (AnimationTable != null)

				AnimationTable.Dispose();



			if (ObjInfoTable != null)

				ObjInfoTable.Dispose();

			ds.Dispose();

		}



		public override void WriteXML(FileStream pfilestream, string SavePath)

		{   //save file path is the path where the screen file to be saved 

			DataSet templateDs = new DataSet(); // Template File

			DataSet templateAnimationDS = new DataSet(); // Animation Template File

			string pDataFilePath = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + Convert.ToString(45) + CommonConstants.objectXMLFileExtension;



			string pAnimationFilePath = Directory.GetCurrentDirectory() + "\\" + CommonConstants.XMLTemplateFolder + "\\" + CommonConstants.ObjectAnimationXMLFile;



			SavePath = SavePath + "\\" + Convert.ToString(45) + CommonConstants.objectXMLFileExtension;

			DataTable AnimationTable, ObjInfoTable;


			// An existing file is extended. Otherwise the file starts from the templates with
			// their rows cleared, so it holds only rows added by this and later calls.
			if (File.Exists(SavePath))

			{

				templateDs.ReadXml(SavePath);

				AnimationTable = templateDs.Tables["Animation"];

				ObjInfoTable = templateDs.Tables["ObjInfo"];

				// An Animation table is added only if the object is animated. Otherwise it stays
				// null and is neither written nor disposed.
				if (AnimationTable == null)

				{

					if (_shapeEV3Shape._Animation == 1 || _shapeEV3Shape._Animation == 2 || _shapeEV3Shape._Animation == 3)

					{

						templateAnimationDS.ReadXml(pAnimationFilePath);

						AnimationTable = templateAnimationDS.Tables["Animation"].Copy();

						AnimationTable.Rows.Clear();

						templateDs.Tables.Add(AnimationTable);

					}

				}

			}

			else

			{

				templateDs.ReadXml(pDataFilePath);

				templateAnimationDS.ReadXml(pAnimationFilePath);

				AnimationTable = templateAnimationDS.Tables["Animation"].Copy();

				AnimationTable.Rows.Clear();



				ObjInfoTable = templateDs.Tables["ObjInfo"];

				ObjInfoTable.Rows.Clear();

				templateDs.Tables.Add(AnimationTable);

			}

			

			// Animation values 1, 2 and 3 count as animated. Any other value writes no animation
			// row.
			if (_shapeEV3Shape._Animation == 1 || _shapeEV3Shape._Animation == 2 || _shapeEV3Shape._Animation == 3)

				WriteAnimationXML(pfilestream, AnimationTable);

			// Each call appends a row, so saving the same object twice leaves two rows with its
			// ObjId. ReadXML then takes the last one.
			DataRow Ojbinforow = ObjInfoTable.NewRow();

			Ojbinforow["ObjId"] = ObjectID;

			Ojbinforow["IDTgID"] = ShapeIdirectAddressTagID;

			ObjInfoTable.Rows.Add(Ojbinforow);

			// Rewrites the whole file with every row, old and new.
			templateDs.WriteXml(SavePath);



			if (AnimationTable != null)

			{
			    AnimationTable.Dispose();

			    templateAnimationDS.Dispose();

			}
			ObjInfoTable.Dispose();

			templateDs.Dispose();

		}



	}

}
