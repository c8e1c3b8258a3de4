/*
 * Builds the rows of a DevExpress report table from a System.Data.DataTable whose rows carry a
 * type code, a parameter name, a tolerance, results for channels A and B, and status codes for
 * each channel. CreateTable walks the data rows in order and dispatches each one, by its type
 * code, to a private method that appends one styled row to _table. Some methods change rows that
 * are already in the table rather than adding new ones: the Fill methods write into the last row,
 * and the SubRow methods change the borders of the row above. These methods therefore depend on
 * the order of the data rows. A shared rowStyle flag, flipped by CreateTable, alternates the
 * "OddRow" and "EvenRow" styles. SelectImage turns each status code into an icon control for the
 * status cells. After the last data row, a legend row and an empty row close the table.
 */
namespace Bratavex.ReportingFramework
{
    using System.Windows.Forms;
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// Manager class to form report and dynamically create rows in the specified table
    /// </summary>
    public class ReportTableManager
    {
        /// <summary>
        /// Every row-building method appends to or edits this table, and CreateTable clears it
        /// first, so the table's previous rows are lost on each build.
        /// </summary>
        private XRTable _table;
        public XRTable Table
        {
            get { return _table; }
            set { _table = value; }
        }
        /// <summary>
        /// Supplies the status icons, looked up by the keys "OK", "Tolerable", "Fault" and
        /// "Defective" in SelectImage.
        /// </summary>
        private ImageList _imageList;
        private ImageList _imageListBlack;
        // such rows as BasicType, FigureType
        private void AddBasicTypeRow(string nameAndUnit, string toleranceField, string result, int status, bool rowStyle)
        {
            // Four columns: name, tolerance, result and status icon. Their widths sum to
            // 481+69+70+25 = 645, the same total as every other row builder here, so the columns
            // line up down the table.
            XRTableRow row = new XRTableRow();
            XRTableCell cell1 = new XRTableCell 
            { 
                Width = 481,
                Text = nameAndUnit, 
                TextAlignment = TextAlignment.MiddleLeft 
            };
            cell1.Padding = 5;

            XRTableCell cell2 = new XRTableCell 
            { 
                Width = 69, 
                Text = toleranceField 
            };

            XRTableCell cell3 = new XRTableCell 
            { 
                Width = 70, 
                Text = result
            };

            XRTableCell cell4 = new XRTableCell { Width = 25 };
            // The status is shown as a picture box placed inside the cell, not as cell text.
            cell4.Controls.Add(SelectImage(status));

            if (cell4.Text != Mess.Table.HeaderNorm)
                cell4.StyleName = "Strikeout";

            // add with switching parity
            row.Cells.AddRange(new XRTableCell[] { cell1, cell2, cell3, cell4});
            _table.Rows.Add(row);
            // The loop starts at 1, so the name cell keeps the left alignment it was given above,
            // and only the three value cells are centred.
            for (int i = 1; i < 4; i++)
            {
                row.Cells[i].TextAlignment = TextAlignment.MiddleCenter;
            }
            // CreateTable flips rowStyle between calls, which makes consecutive rows alternate
            // between the two styles.
            if (rowStyle)
                row.StyleName = "OddRow";
            else
                row.StyleName = "EvenRow";
        }
        private void AddFigureTypeRow(string nameAndUnit, string seeFig, int status, bool rowStyle)
        {
            // Instead of a tolerance cell and a result cell, there is one 139-wide cell (69+70)
            // holding the figure reference text, so the row still totals 481+139+25 = 645.
            XRTableRow row = new XRTableRow();
            XRTableCell cell1 = new XRTableCell
            {
                Text = nameAndUnit,
                TextAlignment = TextAlignment.MiddleLeft,
                Width = 481
            };
            cell1.Padding = 5;

            XRTableCell cell2 = new XRTableCell
            {
                Text = seeFig,
                TextAlignment = TextAlignment.MiddleCenter,
                Width = 139
            };

            XRTableCell cell3 = new XRTableCell();
            cell3.Controls.Add(SelectImage(status));
            cell3.TextAlignment = TextAlignment.MiddleCenter;
            cell3.Width = 25;

            row.Cells.AddRange(new XRTableCell[] { cell1, cell2, cell3 });
            _table.Rows.Add(row);
            // чтобы в итоговом отчете зачередовать строки
            if (rowStyle)
                row.StyleName = "OddRow";
            else
                row.StyleName = "EvenRow";
        }
        private void AddStereoTypeRow(string nameAndUnit, string toleranceField, string resultA, int statusA, string resultB, int statusB, bool rowStyle)
        {
            // add with switching parity
            XRTableRow row = new XRTableRow();
            // The six blank cells are added first and then set up by index: name, tolerance,
            // result A, icon A, result B, icon B. The widths are 385+70+70+25+70+25 = 645, and
            // each result-plus-icon pair (95) matches the channel columns of the header from
            // AddSeparatorRow.
            row.Cells.AddRange(new XRTableCell[] { new XRTableCell(), new XRTableCell(), new XRTableCell(), new XRTableCell(), new XRTableCell(), new XRTableCell() });
            _table.Rows.Add(row);
            // Every cell except the name at index 0 is centred; the name cell is then switched to
            // left alignment below.
            for (int i = 1; i < 6; i++)
            {
                row.Cells[i].TextAlignment = TextAlignment.MiddleCenter;
            }
            row.Cells[0].Text = nameAndUnit;
            row.Cells[0].Width = 385;
            row.Cells[0].TextAlignment = TextAlignment.MiddleLeft;
            row.Cells[0].Padding = 5;

            row.Cells[1].Text = toleranceField;
            row.Cells[1].Width = 70;

            row.Cells[2].Text = resultA;
            row.Cells[2].Width = 70;

            row.Cells[4].Text = resultB;
            row.Cells[4].Width = 70;

            XRPictureBox imageControlA = SelectImage(statusA);
            XRPictureBox imageControlB = SelectImage(statusB);
            row.Cells[3].Controls.Add(imageControlA);
            row.Cells[3].Width = 25;
            row.Cells[5].Controls.Add(imageControlB);
            row.Cells[5].Width = 25;

            // to  check whether it is going to be odd or even row
            if (rowStyle)
                row.StyleName = "OddRow";
            else
                row.StyleName = "EvenRow";
        }
        // add parameter header
        private void AddCompositeStereoTypeRow(string nameAndUnit, bool rowStyle)
        {
            // add with switching parity
            XRTableRow row = new XRTableRow();
            // Seven cells: parent name, sub-parameter name, tolerance, result A, icon A, result B,
            // icon B, with widths 315+70+70+70+25+70+25 = 645. Only the parent name is filled
            // here; cells 1 to 6 stay empty until FillCompositeStereoTypeRow writes the first
            // sub-parameter into them.
            row.Cells.AddRange(new XRTableCell[] { new XRTableCell(), new XRTableCell(), new XRTableCell(), new XRTableCell(), new XRTableCell(), new XRTableCell(), new XRTableCell() });
            _table.Rows.Add(row);

            row.Cells[0].Text = nameAndUnit;
            // The white background matches the blank white first cell that AddStereoSubRow puts
            // under this name in the rows that follow.
            row.Cells[0].BackColor = System.Drawing.Color.White;
            row.Cells[0].Width = 315;
            row.Cells[0].TextAlignment = TextAlignment.MiddleLeft;
            row.Cells[0].Padding = 5;
            row.Cells[1].TextAlignment = TextAlignment.MiddleLeft;
            row.Cells[1].Padding = 5;
            row.Cells[1].Width = 70;

            row.Cells[2].Width = 70;
            row.Cells[2].TextAlignment = TextAlignment.MiddleCenter;
            row.Cells[3].Width = 70;
            row.Cells[3].TextAlignment = TextAlignment.MiddleCenter;
            row.Cells[4].Width = 25;
            row.Cells[5].Width = 70;
            row.Cells[5].TextAlignment = TextAlignment.MiddleCenter;
            row.Cells[6].Width = 25;

            if (rowStyle)
                row.StyleName = "OddRow";
            else
                row.StyleName = "EvenRow";
        }
        // add child for parameter which contains two or more sub params
        private void FillCompositeStereoTypeRow(string subparamName, string toleranceField, string resultA, string resultB, int statusA, int statusB)
        {
            // Writes into the last row of the table, so it must run directly after
            // AddCompositeStereoTypeRow has added that seven-cell row. The sub-parameter name goes
            // into column 1, which shifts tolerance and results one column to the right of a plain
            // stereo row.
            XRTableRow row = _table.Rows[_table.Rows.Count - 1];

            row.Cells[1].Text = subparamName;
            row.Cells[2].Text = toleranceField;
            row.Cells[3].Text = resultA;
            row.Cells[5].Text = resultB;

            XRPictureBox imageControlA = SelectImage(statusA);
            XRPictureBox imageControlB = SelectImage(statusB);
            row.Cells[4].Controls.Add(imageControlA);
            row.Cells[6].Controls.Add(imageControlB);
        }
        /// <summary>
        /// Adds a further sub-parameter under a composite stereo parameter; the rows for the first
        /// sub-parameter come from the composite header row filled in place.
        /// </summary>
        private void AddStereoSubRow(string nameAndUnit, string toleranceField, string resultA, int statusA, string resultB, int statusB, bool rowStyle)
        {
            // at the beginning overriding the margins of parameter name of youngest parameter below
            XRTableRow row_top = _table.Rows[_table.Rows.Count - 1];
            // The previous row's first cell keeps only its left and right borders. This removes
            // the line between that cell and the blank name cell added below, so a parent name and
            // all its sub-rows form one column block. Each new sub-row does this to the row
            // directly above it.
            row_top.Cells[0].Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;

            XRTableRow row = new XRTableRow();

            // Blank, white and 315 wide, so it sits exactly under the parent name cell of
            // AddCompositeStereoTypeRow.
            XRTableCell cell0 = new XRTableCell{ Width = 315, BackColor = System.Drawing.Color.White };

            XRTableCell cell1 = new XRTableCell
            {
                Text = nameAndUnit, 
                Width = 70,
                Padding = 5,
                TextAlignment = TextAlignment.MiddleLeft
            };

            XRTableCell cell2 = new XRTableCell 
            { 
                Text = toleranceField,
                TextAlignment = TextAlignment.MiddleCenter, 
                Width = 70
            };
            XRTableCell cell3 = new XRTableCell
            {
                Text = resultA,
                Width = 70,
                TextAlignment = TextAlignment.MiddleCenter
            };
            XRTableCell cell4 = new XRTableCell();
            cell4.Controls.Add(SelectImage(statusA));
            cell4.Width = 25;

            XRTableCell cell5 = new XRTableCell
            {
                Text = resultB,
                Width = 70,
                TextAlignment = TextAlignment.MiddleCenter
            };
            XRTableCell cell6 = new XRTableCell();
            cell6.Controls.Add(SelectImage(statusB));
            cell6.Width = 25;
            
            // add with switching parity
            row.Cells.AddRange(new XRTableCell[] { cell0, cell1, cell2, cell3, cell4, cell5, cell6});
            _table.Rows.Add(row);

            if (rowStyle)
                row.StyleName = "OddRow";
            else
                row.StyleName = "EvenRow";
        }
        // add header of parameter table
        private void AddSeparatorRow()
        {
            // making a separator line
            XRTableRow rowSeparator = new XRTableRow();
            // One cell spanning the full table width, with only a bottom border and blank text,
            // draws a horizontal rule 10 high before the header.
            XRTableCell cellSeparator = new XRTableCell
            {
                Width = _table.Width,
                Height = 10,
                Borders = DevExpress.XtraPrinting.BorderSide.Bottom,
                Text = "   "
            };
            rowSeparator.Cells.Add(cellSeparator);
            _table.Rows.Add(rowSeparator);
            rowSeparator.StyleName = "EvenRow"; // чтобы строка выглядела как обычная строка отчета (никакая)

            // header
            XRTableRow rowParam = new XRTableRow();
            // The header widths are 385, 70, 95 and 95. Each channel column of 95 covers a result
            // cell of 70 plus an icon cell of 25 in the stereo rows below it.
            XRTableCell cell1 = new XRTableCell { Text = Mess.Table.Param , Width = 385 };
            XRTableCell cell2 = new XRTableCell { Text = Mess.Table.HeaderNorm, Width = 70 };
            XRTableCell cell3 = new XRTableCell { Text = Mess.Table.ChannelA, Width = 95 };
            XRTableCell cell4 = new XRTableCell { Text = Mess.Table.ChannelB, Width = 95 };
            rowParam.Cells.AddRange(new XRTableCell[] { cell1, cell2, cell3, cell4 });
            _table.Rows.Add(rowParam);
            // All four header cells are centred, and the row takes the "Header" style instead of
            // the alternating styles.
            for (int i = 0; i < 4; i++)
                rowParam.Cells[i].TextAlignment = TextAlignment.MiddleCenter;
            rowParam.StyleName = "Header";
        }
        // add parameter header
        private void AddCompositeMonoTypeRow(string nameAndUnit, bool rowStyle)
        {
            // add with switching parity
            XRTableRow row = new XRTableRow();

            // Five cells: parent name, sub-parameter name, tolerance, result, icon. The name takes
            // 410 and the sub-parameter name 71, which together equal the 481 name column of basic
            // rows, so tolerance (69), result (70) and icon (25) line up with AddBasicTypeRow.
            XRTableCell cell1 = new XRTableCell
            {
                Text = nameAndUnit, 
                Padding = 5,
                TextAlignment = TextAlignment.MiddleLeft,
                Width = 410,
                BackColor = System.Drawing.Color.White
            };
            
            XRTableCell cell2 = new XRTableCell
            {
                TextAlignment = TextAlignment.MiddleLeft,
                Width = 71,
                Padding = 5
            };

            XRTableCell cell3 = new XRTableCell
            {
                TextAlignment = TextAlignment.MiddleCenter,
                Width = 69
            };

            XRTableCell cell4 = new XRTableCell
            {
                Width = 70,
                TextAlignment = TextAlignment.MiddleCenter
            };

            XRTableCell cell5 = new XRTableCell
            {
                Width = 25,
                TextAlignment = TextAlignment.MiddleCenter
            };

            row.Cells.AddRange(new XRTableCell[] { cell1, cell2, cell3, cell4, cell5 });
            _table.Rows.Add(row);

            if (rowStyle)
                row.StyleName = "OddRow";
            else
                row.StyleName = "EvenRow";
        }
        // add child for parameter which contains two or more sub params
        private void FillCompositeMonoTypeRow(string subparamName, string toleranceField, string result, int status)
        {
            // Writes into the last row, so it must directly follow AddCompositeMonoTypeRow, whose
            // five-cell row has empty cells 1 to 4 waiting for the first sub-parameter.
            XRTableRow row = _table.Rows[_table.Rows.Count - 1];

            row.Cells[1].Text = subparamName;
            row.Cells[2].Text = toleranceField;
            row.Cells[3].Text = result;

            row.Cells[4].Controls.Add(SelectImage(status));
        }
        /// <summary>
        /// Adds a further sub-parameter under a composite mono parameter, using the same
        /// 410/71/69/70/25 column layout as the composite header row.
        /// </summary>
        private void AddMonoSubRow(string nameAndUnit, string toleranceField, string result, int status, bool rowStyle)
        {
            // at the beginning overriding the margins of parameter name of youngest parameter below
            XRTableRow row_top = _table.Rows[_table.Rows.Count - 1];
            // Leaves only the side borders on the row above's first cell, so the parent name and
            // the blank cell below read as one block; each new sub-row repeats this for the row
            // just above it.
            row_top.Cells[0].Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;

            XRTableRow row = new XRTableRow();

            XRTableCell cell0 = new XRTableCell { Width = 410, TextAlignment = TextAlignment.MiddleLeft, BackColor = System.Drawing.Color.White };
            
            XRTableCell cell1 = new XRTableCell
            { 
                Text = nameAndUnit, 
                TextAlignment = TextAlignment.MiddleLeft, 
                Padding = 5,
                Width = 71
            };

            XRTableCell cell2 = new XRTableCell 
            { 
                Text = toleranceField, 
                TextAlignment = TextAlignment.MiddleCenter, 
                Width = 69
            };

            XRTableCell cell3 = new XRTableCell
            {
                Text = result,
                TextAlignment = TextAlignment.MiddleCenter,
                Width = 70
            };

            XRTableCell cell4 = new XRTableCell();
            cell4.Controls.Add(SelectImage(status));
            cell4.TextAlignment = TextAlignment.MiddleCenter;
            cell4.Width = 25;
            
            // add with switching parity
            row.Cells.AddRange(new XRTableCell[] { cell0, cell1, cell2, cell3, cell4});
            _table.Rows.Add(row);

            if (rowStyle)
                row.StyleName = "OddRow";
            else
                row.StyleName = "EvenRow";
        }
        // add legend
        private XRTable AddDefinitionsRow(bool withTolerable)
        {
            // Builds the legend as a table row that pairs each status icon with its caption. The
            // tolerable entry is shown only when a tolerable status occurred somewhere in the
            // data.
            XRTableRow row = new XRTableRow();

            if (withTolerable)
            {
                // With the tolerable entry, the widths are 335+25+65+25+75+25+95 = 645, for the
                // OK, tolerable and fault icons with their captions.
                XRTableCell cell0 = new XRTableCell
                {
                    Width = 335,
                    Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom
                };

                XRTableCell cell1 = new XRTableCell { Width = 25 };
                // The legend icons come from SelectImage with codes 0, 1 and 2, so they are the
                // same controls and images that the data rows use.
                cell1.Controls.Add(SelectImage(0));
                cell1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;

                XRTableCell cell2 = new XRTableCell
                {
                    Width = 65,
                    Text = "— " + Mess.Table.LegendNorm,
                    TextAlignment = TextAlignment.MiddleLeft,
                    Borders = DevExpress.XtraPrinting.BorderSide.Bottom
                };

                XRTableCell cell3 = new XRTableCell { Width = 25 };
                cell3.Controls.Add(SelectImage(1));
                cell3.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;

                XRTableCell cell4 = new XRTableCell
                {
                    Width = 75,
                    Text = "— " + Mess.Table.InTolerance,
                    TextAlignment = TextAlignment.MiddleLeft,
                    Borders = DevExpress.XtraPrinting.BorderSide.Bottom
                };

                XRTableCell cell5 = new XRTableCell { Width = 25 };
                cell5.Controls.Add(SelectImage(2));
                cell5.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom;

                XRTableCell cell6 = new XRTableCell
                {
                    Width = 95,
                    Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom
                };
                cell6.Text = "— " + Mess.Table.NotInTolerance;
                cell6.TextAlignment = TextAlignment.MiddleLeft;
                cell6.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;

                row.Cells.AddRange(new XRTableCell[] { cell0, cell1, cell2, cell3, cell4, cell5, cell6 });
                _table.Rows.Add(row);
            }
            else
            {
                // Without the tolerable entry, the widths are 435+25+65+25+95 = 645; the wider
                // blank lead cell takes up the space of the missing pair.
                XRTableCell cell0 = new XRTableCell
                {
                    Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom,
                    Width = 435
                };

                XRTableCell cell1 = new XRTableCell
                {
                    Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Bottom,
                    Width = 25
                };
                cell1.Controls.Add(SelectImage(0));

                XRTableCell cell2 = new XRTableCell
                {
                    Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom,
                    Width = 65,
                    Text = "— " + Mess.Table.LegendNorm,
                    TextAlignment = TextAlignment.MiddleLeft
                };

                XRTableCell cell3 = new XRTableCell
                {
                    Borders = DevExpress.XtraPrinting.BorderSide.Bottom,
                    Width = 25
                };
                cell3.Controls.Add(SelectImage(2));

                XRTableCell cell4 = new XRTableCell
                {
                    Width = 95,
                    Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom
                };
                cell4.Text = "— " + Mess.Table.NotInTolerance;
                cell4.TextAlignment = TextAlignment.MiddleLeft;

                row.Cells.AddRange(new XRTableCell[] { cell0, cell1, cell2, cell3, cell4 });
                _table.Rows.Add(row);
            }

            // The legend always takes the "EvenRow" style, whatever parity the last data row ended
            // on.
            row.StyleName = "EvenRow";

            return null;
        }
        // select image control for result block
        private XRPictureBox SelectImage(int state)
        {
            // An 18×18 image control that sits inside the 25-wide status cells.
            var pictureControl = new XRPictureBox
            {
                Width = 18,
                Height = 18
            };

            // Codes 0 to 3 pick an image from _imageList by key. Name and Tag are set to the
            // status word, so the control can be recognised later by its tag.
            switch (state)
            {
                // if result is OK — draw ok image, name it and tag it OK (for possibility to collapse this parameter and its childs then)
                case 0:
                    pictureControl.Image = _imageList.Images["OK"];
                    pictureControl.Name = "OK";
                    pictureControl.Tag = "OK";
                    break;
                // if Tolerable result — tolerable image and tag appropriately
                case 1:
                    pictureControl.Image = _imageList.Images["Tolerable"];
                    pictureControl.Name = "Tolerable";
                    pictureControl.Tag = "Tolerable";
                    break;
                case 2:
                    pictureControl.Image = _imageList.Images["Fault"];
                    pictureControl.Name = "Fault";
                    pictureControl.Tag = "Fault";
                    break;
                case 3:
                    // "Defective" has its own image but shares the "Fault" tag, so anything that
                    // groups by tag treats it as a fault.
                    pictureControl.Image = _imageList.Images["Defective"];
                    pictureControl.Name = "Defective";
                    pictureControl.Tag = "Fault";
                    break;
                // if N/A or OFF
                case 4:
                // Codes 4 and 5 get no image and the name "NA", and their Tag is left unset. Any
                // code outside 0 to 5 matches no case, so the image, name and tag all keep their
                // defaults.
                case 5:
                    pictureControl.Image = null;
                    pictureControl.Name = "NA";
                    break;
            }
            // The image is centred inside its own box, and the box drops the inherited borders so
            // no frame is drawn inside the cell.
            pictureControl.Sizing = DevExpress.XtraPrinting.ImageSizeMode.CenterImage;
            pictureControl.ParentStyleUsing.UseBorders = false;
            pictureControl.Borders = DevExpress.XtraPrinting.BorderSide.None;
            // The offset of 3,3 inside a 25-wide cell leaves about 4 units on the far side of the
            // 18-wide box.
            pictureControl.Left = 3; pictureControl.Top = 3; // at top-left edge
            return pictureControl;
        }
        /// <summary>
        /// Only stores the table and the image lists; nothing is drawn until CreateTable is called.
        /// </summary>
        public ReportTableManager(XRTable table, ImageList imageList, ImageList imageListBlack)
        {
            _table = table;
            _imageList = imageList;
            _imageListBlack = imageListBlack;
        }
        /// <summary>
        /// Reads the data columns by index: 0 is the type code, 1 the name and unit, 2 the
        /// tolerance or figure reference, 3 result A, 4 result B, 5 state A and 6 state B.
        /// </summary>
        public void CreateTable(System.Data.DataTable dataTable)
        {
            // rowStyle drives the odd/even alternation, and isFirstTime makes sure the stereo
            // separator and header are added at most once per build.
            bool rowStyle = false;
            bool withTolerable = false; // true if there is tolerable result in measurements
            bool isFirstTime = true;
            // Layout updates are suspended while rows are added, and they resume at the matching
            // EndInit at the end.
            _table.BeginInit(); // to accelerate
            _table.Rows.Clear();
            for (int i = 0, n = dataTable.Rows.Count; i < n; i++)
            {
                System.Data.DataRow currentRow = dataTable.Rows[i];    // account convert from string

                // An empty cell, which includes DBNull since its ToString gives an empty string,
                // leaves the state at 0 and shows the OK icon. A text such as "1" parses to 1 and
                // turns on the tolerable legend entry, while non-numeric text makes
                // Convert.ToInt32 throw a FormatException.
                string stateAStringValue = currentRow[5].ToString();
                int stateA = 0;
                if (!string.IsNullOrEmpty(stateAStringValue))
                    stateA = System.Convert.ToInt32(stateAStringValue, System.Globalization.CultureInfo.InvariantCulture);
                if (stateA == 1) withTolerable = true;
                
                string stateBStringValue = currentRow[6].ToString();
                int stateB = 0;
                if (!string.IsNullOrEmpty(stateBStringValue))
                    stateB = System.Convert.ToInt32(stateBStringValue, System.Globalization.CultureInfo.InvariantCulture);
                if (stateB == 1) withTolerable = true;
                
                switch (currentRow[0].ToString())
                {
                    // BasicType
                    case "0":
                        AddBasicTypeRow(currentRow[1].ToString(), currentRow[2].ToString(), currentRow[3].ToString(), stateA, rowStyle);
                        break;
                    // FigureType
                    case "1":
                        // The figure reference text is put after the localised "see figure" prefix
                        // before it reaches the row.
                        AddFigureTypeRow(currentRow[1].ToString(), Mess.Report.SeeFig + currentRow[2].ToString(), stateA, rowStyle);
                        break;
                    // StereoType
                    case "2":
                        // The first stereo-type row of any kind adds the separator and the channel
                        // header, so mono rows listed before it never get a header.
                        if (isFirstTime)
                        {
                            AddSeparatorRow();
                            // The extra flip offsets the parity for the stereo rows; for example,
                            // if rowStyle is false here, it becomes true and the first stereo row
                            // gets "OddRow".
                            rowStyle = !rowStyle;
                            isFirstTime = false;
                        }
                        AddStereoTypeRow(currentRow[1].ToString(), currentRow[2].ToString(), currentRow[3].ToString(), stateA, currentRow[4].ToString(), stateB, rowStyle);
                        break;
                    // CompositeMonoType or CompositeStereoType
                    case "3":
                        // The type code of the following data row decides the layout: "4" gives a
                        // five-column mono header and "5" gives a seven-column stereo header. Any
                        // other code adds no row at all.
                        switch (dataTable.Rows[i + 1][0].ToString())
                        {
                            // is CompositeMonoType
                            case "4":
                                AddCompositeMonoTypeRow(currentRow[1].ToString(), rowStyle);
                                break;
                            // is CompositeStereoType
                            case "5":
                                if (isFirstTime)
                                {
                                    AddSeparatorRow();
                                    rowStyle = !rowStyle;
                                    isFirstTime = false;
                                }
                                AddCompositeStereoTypeRow(currentRow[1].ToString(), rowStyle);
                                break;
                        }
                        break;
                    // MonoSubType
                    case "4":
                        // if type above is CompositeMonoType
                        if (dataTable.Rows[i - 1][0].ToString() == "3")
                        {
                            // The first sub-parameter fills the header row that the preceding "3"
                            // row created, instead of adding a new row.
                            FillCompositeMonoTypeRow(currentRow[1].ToString(), currentRow[2].ToString(), currentRow[3].ToString(), stateA);
                            // This flip cancels the one at the end of the loop, because no row was
                            // added. For example, if the header got false, rowStyle is true after
                            // it; here it goes to false, then the end flip makes it true, and the
                            // next sub-row gets "OddRow".
                            rowStyle = !rowStyle;
                        }
                        // just MonoSubType
                        else
                            AddMonoSubRow(currentRow[1].ToString(), currentRow[2].ToString(), currentRow[3].ToString(), stateA, rowStyle);
                        break;
                    // StereoSubType
                    case "5":
                        // A stereo sub-row can be the first stereo-type row, so the same one-time
                        // separator check is repeated here.
                        if (isFirstTime)
                        {
                            AddSeparatorRow();
                            rowStyle = !rowStyle;
                            isFirstTime = false;
                        }
                        // if type above is CompositeStereoType
                        if (dataTable.Rows[i - 1][0].ToString() == "3")
                        {
                            // Same in-place fill as in the mono case, and the following flip
                            // likewise keeps the filled row from using up a parity step.
                            FillCompositeStereoTypeRow(currentRow[1].ToString(), currentRow[2].ToString(), currentRow[3].ToString(), currentRow[4].ToString(), stateA, stateB);
                            rowStyle = !rowStyle;
                        }
                        // just StereoSubType
                        else
                            AddStereoSubRow(currentRow[1].ToString(), currentRow[2].ToString(), currentRow[3].ToString(), stateA, currentRow[4].ToString(), stateB, rowStyle);
                        break;
                    // CheckPointType
                    case "6":
                        // Checkpoint rows add nothing to the table, and this flip plus the one at
                        // the end of the loop leave the parity unchanged.
                        rowStyle = !rowStyle;
                        break;
                }
                // By default each data row flips the parity once, so consecutive added rows
                // alternate styles.
                rowStyle = !rowStyle;
            }
            // legend
            AddDefinitionsRow(withTolerable);
            // A final empty row closes the table below the legend.
            _table.Rows.Add(new XRTableRow());
            _table.EndInit();
        }
    }
}
