/*
 * Prints a mix as mix sheets or labels on each printer registered for the current workstation.
 * PrintMixSheet and PrintMixLabel prepare the mix and keep only the label styles whose name
 * matches the printer's style. For each of those they ask Labels.GetPrintString for a layout
 * string, cut it at form feeds, and pass each part through PrintLabel to a new PrintHandler.
 * PrintHandler removes orientation markers from its part, and DoPrint drives a PrintDocument whose
 * PrintPage handler draws tab-separated records as lines, embedded images and text boxes. Each
 * part comes out as exactly one page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Reflection;
using MixLogic.ColorSearch.Data;
using SettingsClasses;
using ConfigurationSettings;

namespace MixLogic.Reports
{
    class LabelPrinter
    {
        /// <summary>
        /// Prints the wide layouts, meaning styles wider than 8, to every workstation printer whose
        /// style matches. A style exactly 8 wide is never printed here. If several style options
        /// share a matching name, the mix is printed once for each of them.
        /// </summary>
        public static void PrintMixSheet(UserData.Manager.Job job, UserData.Manager.Mix mix, Boolean ShowPrices)
        {
            // A mix with Unknown status has no weighed amounts yet. The object returned by
            // ObjectCopier.Clone gets each ingredient's target grams copied into its actual grams,
            // and cost and price are recalculated, so the sheet shows the planned amounts.
            if (mix.MixStatus == UserData.Manager.Mix.eMixStatus.Unknown)
            {
                mix = ObjectCopier.Clone(mix);
                foreach (UserData.Manager.MixIngredient i in mix.MixIngredients)
                {
                    i.ActualGrams = i.TargetGrams;
                }
                mix.ReCalculateCostAndPrice(true);
            }

            // update the formula code to the one found in the header information.
            int formulaCode = MixLogic.ColorSearch.Data.Variants.ParseRefColorId(mix.HeaderInformation);
            // Zero or a negative parse result leaves the mix's existing FormulaCode in place.
            if (formulaCode > 0)
                mix.FormulaCode = formulaCode.ToString();
            // create a MIXSHEET and REFERENCE for each printer defined at this workstation

            UserData.Manager.Printer.SelectParams p = new UserData.Manager.Printer.SelectParams();
            p.WorkStation = ProgramEnvironment.WorkStationName;
            foreach (var pr in UserData.Manager.Printer.Select(p))
            {
                foreach (var styleOption in Labels.LabelStyles)
                {
                    if (styleOption.Width > 8)
                    {
                        // The comparison ignores case, so a printer style "mixsheet" matches a
                        // style option named "MixSheet".
                        if (String.Compare(styleOption.LabelStyle, pr.LabelStyle, true) == 0)
                        {
                            // GetPrintString can return several pages separated by form feeds. A
                            // string with no form feed splits into a single part, which still
                            // prints once.
                            string[] t = Labels.GetPrintString(ReportObjects.GetAccount(), mix, pr.LabelStyle, ShowPrices).Split('\f');
                            for (int i = 0; i < t.Length; i++)
                            {
                                // Each part is printed separately. The style's Portrait flag is
                                // inverted into the landscape argument, and the width and height
                                // are truncated to int.
                                LabelPrinter.PrintLabel(pr.PrinterName, t[i], false, !styleOption.Portrait, (int)styleOption.Width, (int)styleOption.Height, ShowPrices);
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Prints the narrow labels, meaning styles narrower than 8, one copy each. When
        /// AutoPrintCopies is set, styles of any width qualify, but only printers flagged
        /// AutoPrintAfterMix print, and they print their configured copy count.
        /// </summary>
        public static void PrintMixLabel(UserData.Manager.Mix mix, Boolean AutoPrintCopies, Boolean ShowPrices)
        {
            // Same preparation as in PrintMixSheet: an unmeasured mix is printed with target grams
            // standing in for actual grams.
            if (mix.MixStatus == UserData.Manager.Mix.eMixStatus.Unknown)
            {
                mix = ObjectCopier.Clone(mix);
                foreach (UserData.Manager.MixIngredient i in mix.MixIngredients)
                {
                    i.ActualGrams = i.TargetGrams;
                }
                mix.ReCalculateCostAndPrice(true);
            }

            // update the formula code to the one found in the header information
            int formulaCode = MixLogic.ColorSearch.Data.Variants.ParseRefColorId(mix.HeaderInformation);
            if (formulaCode > 0)
                mix.FormulaCode = formulaCode.ToString();

            // create a MIXSHEET and REFERENCE for each printer defined at this workstation

            UserData.Manager.Printer.SelectParams p = new UserData.Manager.Printer.SelectParams();
            p.WorkStation = ProgramEnvironment.WorkStationName;
            foreach (UserData.Manager.Printer pr in UserData.Manager.Printer.Select(p))
            {
                foreach (LabelStyleOption styleOption in Labels.LabelStyles)
                {
                    if (styleOption.Width < 8 || AutoPrintCopies)
                    {
                        if (String.Compare(styleOption.LabelStyle, pr.LabelStyle, true) == 0)
                        {
                            // This check runs per matching style, so a printer without
                            // AutoPrintAfterMix produces nothing during automatic printing but
                            // still prints when a label is requested by hand.
                            if (AutoPrintCopies && !pr.AutoPrintAfterMix) continue;

                            //try to look up ufi code
                            Labels.IsLookupUfiCode = false;
                            // Only these five Dymo UFI style names turn the lookup on. The
                            // comparisons ignore case.
                            if (String.Compare(pr.LabelStyle, "DymoUFIAbsolute", true) == 0 
                                || String.Compare(pr.LabelStyle, "DymoUFIAbsoluteNoPrice", true) == 0 
                                || String.Compare(pr.LabelStyle, "DymoUFICumulative", true) == 0 
                                || String.Compare(pr.LabelStyle, "DymoUFICumulativeNoPrice", true) == 0 
                                || String.Compare(pr.LabelStyle, "DymoUFIStandard", true) == 0)
                            {
                                Labels.IsLookupUfiCode = true;
                            }

                            string[] t = Labels.GetPrintString(ReportObjects.GetAccount(), mix, pr.LabelStyle, ShowPrices).Split('\f');

                            // With automatic printing the printer's AutoPrintCopyCount decides the
                            // number of copies, and a value of zero or less prints nothing. A
                            // manual print always makes one copy.
                            int copyCount = 0;
                            if (AutoPrintCopies) {
                                copyCount = pr.AutoPrintCopyCount;
                            } else {
                                copyCount = 1;
                            }
                            // Every copy prints all parts in order. For example, 2 copies of a
                            // label that splits into 2 parts make four PrintLabel calls: part 1,
                            // part 2, part 1, part 2.
                            while (copyCount > 0)
                            {
                                for (int i = 0; i < t.Length; i++)
                                {
                                    // When a label splits into exactly two parts, the second
                                    // prints portrait; the first part of every copy keeps the
                                    // style's own orientation.
                                    bool portrait = styleOption.Portrait;
                                    if (i == 1 && t.Length == 2)
                                    {
                                        portrait = true;
                                    }
                                    LabelPrinter.PrintLabel(pr.PrinterName, t[i], false, !portrait, (int)styleOption.Width, (int)styleOption.Height, ShowPrices);
                                }
                                copyCount -= 1;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Prints one layout part directly, without preview and without a window icon.
        /// </summary>
        private static void PrintLabel(string printername, string t, Boolean preview, Boolean landscape, int w, int h, Boolean ShowPrices)
        {
            PrintHandler p = new PrintHandler(printername, t, preview, null, landscape, w, h, ShowPrices);
            p.DoPrint();
        }
        
        /// <summary>
        /// Holds one layout part together with its target printer and page settings, and renders
        /// that part as a single printed page.
        /// </summary>
        class PrintHandler
        {
            /// <summary>
            /// Tab-separated layout records. After the constructor runs, the orientation marker
            /// records have been removed from it.
            /// </summary>
            private string PrintInfo = "";
            /// <summary>
            /// An empty value means DoPrint leaves the PrintDocument on its default printer.
            /// </summary>
            private string PrinterName = "";
            private Boolean Preview = false;
            
            private Boolean Landscape = false;
            
            private int Width = 850;
            
            private int Height = 1100;
            
            private Icon PageIcon;
            
            private Boolean ShowPrices = true;
            
            /// <summary>
            /// The names "DEFAULT" and "" both leave PrinterName empty, which selects the system
            /// default printer.
            /// </summary>
            public PrintHandler(string printername, string printinfo, Boolean preview, Icon ico, Boolean landscape, int w, int h, Boolean ShowPrices)
            {
                if ((printername != "DEFAULT") & (printername != ""))
                {
                    this.PrinterName = printername;
                }
                
                this.PrintInfo = printinfo;
                this.Preview = preview;
                this.PageIcon = ico;
                this.Landscape = landscape;
                this.Width = w;
                this.Height = h;
                this.ShowPrices = ShowPrices;
                // Records equal to "#landscape#" or "#portrait#", ignoring case, override the
                // landscape argument, and the last such marker wins. They are removed so
                // pd_PrintPage never tries to draw them.
                string[] l = PrintInfo.Split('\t');
                System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
                foreach (string i in l)
                {
                    if ((string.Compare(i, "#landscape#", true) == 0))
                    {
                        Landscape = true;
                    }
                    
                    else if ((string.Compare(i, "#portrait#", true) == 0))
                    {
                        Landscape = false;
                    }
                    
                    else
                    {
                        lines.Add(i);
                    }
                }
                PrintInfo = string.Join("\t", lines.ToArray());
            }
            
            public void DoPrint()
            {
                PrintDocument pd = new PrintDocument();
                if (this.PrinterName != "")
                {
                    pd.PrinterSettings.PrinterName = PrinterName;
                }

                // The check ignores case, so any printer whose name contains "dymo" gets the first
                // paper size whose name contains "30256". If no such size exists, the printer's
                // default paper size is kept.
                if (!(this.PrinterName.IndexOf("dymo", StringComparison.CurrentCultureIgnoreCase) < 0))  // case-insentive IndexOf
                {
                    // we are printing to a dymo - set page size to match the dymo 30256 label sheet!
                    foreach(PaperSize ps in pd.PrinterSettings.PaperSizes)
                    {
                        if (!(ps.PaperName.IndexOf("30256", StringComparison.CurrentCultureIgnoreCase) < 0))
                        {
                            pd.DefaultPageSettings.PaperSize = ps;
                            break;
                        }
                    }
                }
                // The handlers are attached before printing starts. QueryPageSettings applies the
                // orientation to each page, and PrintPage draws the content.
                pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
                pd.QueryPageSettings += new QueryPageSettingsEventHandler(this.pd_QueryPageSettings);
                pd.EndPrint += new PrintEventHandler(this.pd_EndPrint);
                if (this.Preview)
                {
                    // Preview shows the document in a modal dialog and sends nothing to the
                    // printer until the user prints from that dialog.
                    PrintPreviewDialog pv = new PrintPreviewDialog();
                    pv.PrintPreviewControl.Document = pd;
                    Form q = pv;
                    q.Icon = PageIcon;
                    q.StartPosition = FormStartPosition.CenterScreen;
                    pv.ShowDialog();
                }
                
                else
                {
                    pd.Print();
                }
            }
            
            private void pd_EndPrint(object sender, PrintEventArgs e)
            {
                // Leaves the print job uncancelled when it ends.
                e.Cancel = false;
            }
            
            private void pd_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
            {
                // apply landscape setting
                e.PageSettings.Landscape = this.Landscape;
            }
            
            /// <summary>
            /// Draws every record of the part on one page. A record with 5 '~' fields is a line or
            /// an image; a record with 14 fields is a text box; records with any other field count
            /// are skipped. Numbers are parsed with Convert, which uses the current culture, and a
            /// non-numeric field throws.
            /// </summary>
            private void pd_PrintPage(object sender, PrintPageEventArgs e)
            {
                Font strF = new Font("Arial", 8);
                string[] printlines = PrintInfo.Split('\t');
                for (int n = 0; n <= printlines.Length - 1; n++)
                {
                    string[] line = printlines[n].Split('~');

                    if (line.Length == 5)
                    {
                        // Positions and sizes are multiplied by 100, so a field value of 1.25
                        // becomes 125 drawing units.
                        Double x = (Double)(Convert.ToDouble(line[0]) * 100);
                        Double y = (Double)(Convert.ToDouble(line[1]) * 100);
                        Double w = (Double)(Convert.ToDouble(line[2]) * 100);
                        Double h = (Double)(Convert.ToDouble(line[3]) * 100);
                        // "line" in any case draws a line from (x, y) to (x + w, y + h). Any other
                        // value names an image.
                        if (line[4].ToLower() == "line")
                        {
                            e.Graphics.DrawLine(new System.Drawing.Pen(Brushes.Black), (int)x, (int)y, (int)(x + w), (int)(y + h));
                        }
                        else
                        {
                            string imageName = line[4];
                            Assembly assembly = this.GetType().Assembly;
                            string[] names = assembly.GetManifestResourceNames();
                            // Images are looked up as embedded resources named assembly name +
                            // ".Reports.Images." + the lower-cased image name. For example,
                            // "Logo.png" in an assembly named MixLogic resolves to
                            // "MixLogic.Reports.Images.logo.png".
                            string realImageName = assembly.GetName().Name + ".Reports.Images." + imageName.ToLower();
                            Bitmap img = new Bitmap(assembly.GetManifestResourceStream(realImageName));
                            e.Graphics.DrawImage(img, (int)x, (int)y, (int)w, (int)h);
                        }
                    }
                    else if (line.Length == 14)
                    {
                        // Unlike w and h, x and y are kept unscaled here and are multiplied by 100
                        // later when the rectangle is built.
                        Double x = Convert.ToDouble(line[0]);
                        Double y = Convert.ToDouble(line[1]);
                        Double w = (Convert.ToDouble(line[2]) * 100);
                        Double h = (Convert.ToDouble(line[3]) * 100);
                        // The text field encodes '&' as "!AMP!", which is turned back into '&'
                        // here.
                        string t = line[4].Replace("!AMP!", "&");
                        Single fontSize = Convert.ToSingle(line[5]);
                        string fontName = line[6];
                        Double fontWidth = (Convert.ToDouble(line[7]) * 100);
                        Boolean isMultiline = (string.Compare(line[8], "true", true) == 0);
                        string alignment = line[9];
                        string align1 = line[10];
                        string align2 = line[11];
                        Boolean isBold = (string.Compare(line[12], "true", true) == 0);
                        Boolean isUnderline = (string.Compare(line[13], "true", true) == 0);
                        // A width field of 1000, which becomes 100000 after scaling, means full
                        // width. The box starts at x = 0 and takes the paper's width, or its
                        // height when the page is landscape.
                        if (w == 100000)
                        {
                            x = 0;
                            if (e.PageSettings.Landscape)
                            {
                                w = e.PageSettings.PaperSize.Height;
                            }
                            else
                            {
                                w = e.PageSettings.PaperSize.Width;
                            }
                        }
                        
                        Font labelfont = strF;
                        // Underline is applied only together with bold. A record with only the
                        // underline flag set is drawn in regular style.
                        if (isBold)
                        {
                            labelfont = new Font(fontName, fontSize, FontStyle.Bold);
                            if (isUnderline)
                            {
                                labelfont = new Font(labelfont, (FontStyle.Bold | FontStyle.Underline));
                            }
                        }
                        else
                        {
                            labelfont = new Font(fontName, fontSize);
                        }
                        // Here x and y are scaled by 100 to match the width and height that were
                        // scaled earlier.
                        float sx = (float)x * 100;
                        float sy = (float)y * 100;
                        RectangleF r = new RectangleF(sx, sy, (float)w, (float)h);
                        StringFormat s = new StringFormat();
                        s.LineAlignment = StringAlignment.Near;
                        // Alignment values "center" and "topcenter" centre the text horizontally,
                        // "right" and "topright" right-align it, and "middle" centres it both
                        // ways. Any other value keeps the text at the top left.
                        switch (alignment.ToLower())
                        {
                            case "center":
                            case "topcenter":
                                s.Alignment = StringAlignment.Center;
                                break;
                            case "right":
                            case "topright":
                                s.Alignment = StringAlignment.Far;
                                break;

                            case "middle":
                                s.Alignment = StringAlignment.Center;
                                s.LineAlignment = StringAlignment.Center;
                                break;
                        }
                        // A text box that is not multiline stays on one line, and text that does
                        // not fit ends in an ellipsis.
                        if (!(isMultiline))
                        {
                            s.FormatFlags = StringFormatFlags.NoWrap;
                        }
                        s.Trimming = StringTrimming.EllipsisCharacter;
                        e.Graphics.DrawString(t, labelfont, Brushes.Black, r, s);
                    }
                }
                // No more pages
                e.HasMorePages = false;
            }
        }
    }
}
