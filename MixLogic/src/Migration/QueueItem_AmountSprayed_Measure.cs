/*
 * Reads a tab-separated text file whose first line is a header and whose later lines each hold 16
 * columns, copying each column by position into the public string field carrying that number. Load
 * fills the current instance, and because every data row overwrites the same fields it ends up
 * holding the last row. LoadList creates one new object per row and returns them in file order.
 * Both stop at the first row that does not have exactly 16 columns, and no value is parsed or
 * trimmed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MixLogic.Migration
{
  /// <summary>
  /// One row of the file: the number in each field name is the zero-based column it is read from,
  /// and every field starts as an empty string, so an object that was never loaded never exposes
  /// null.
  /// </summary>
  public class QueueItem_AmountSprayed_Measure
  {
    // Constructors
    public QueueItem_AmountSprayed_Measure()
    {
    }

    // Methods
    public void Load(string filename)
    {
      FileInfo fileInfo = new FileInfo(filename);
      string className = fileInfo.FullName.Replace(fileInfo.Extension, string.Empty);

      using (StreamReader sr = new StreamReader(filename))
      {
        // The header's names are never compared with the fields, so a file with reordered columns
        // loads into the wrong fields without error.
        string line = sr.ReadLine(); // Read first line with the column names
        while ((line = sr.ReadLine()) != null)
        {
          string[] cols = line.Split('\t');
          // Split keeps empty values and knows nothing of quoting, so 15 tabs give 16 parts and
          // pass, while a blank line gives 1 part and a value containing a tab gives 17, and
          // either aborts the load.
          if (cols.Length == 16)
          {
            COL_00_TypeOfMeasure = cols[0];
            COL_01_Singular = cols[1];
            COL_02_Plural = cols[2];
            COL_03_AbbreviationSingular = cols[3];
            COL_04_AbbreviationPlural = cols[4];
            COL_05_ConversionToBase = cols[5];
            COL_06_GUID = cols[6];
            COL_07_OwnerGUID = cols[7];
            COL_08_SpecialUse = cols[8];
            COL_09_Active = cols[9];
            COL_10_Deleted = cols[10];
            COL_11_Name = cols[11];
            COL_12_DateCreated = cols[12];
            COL_13_DateChanged = cols[13];
            COL_14_DateDeleted = cols[14];
            COL_15_RecordType = cols[15];
          }
          else
          {
            // Rows before the bad one have already overwritten the fields, so a failed Load leaves
            // the object partly updated; the using block still closes the reader.
            throw new Exception(String.Format("File {0} has invalid format.", filename));
          }
        }
      }
    }

    /// <summary>
    /// A file with only a header, or with no lines at all, yields an empty list; a malformed row
    /// throws and the items read before it are lost.
    /// </summary>
    public static List<QueueItem_AmountSprayed_Measure> LoadList(string filename)
    {
      List<QueueItem_AmountSprayed_Measure> list = new List<QueueItem_AmountSprayed_Measure>();
      FileInfo fileInfo = new FileInfo(filename);
      string className = fileInfo.FullName.Replace(fileInfo.Extension, string.Empty);

      using (StreamReader sr = new StreamReader(filename))
      {
        string line = sr.ReadLine(); // Read first line with the column names
        while ((line = sr.ReadLine()) != null)
        {
          string[] cols = line.Split('\t');
          if (cols.Length == 16)
          {
						QueueItem_AmountSprayed_Measure item = new QueueItem_AmountSprayed_Measure
						{
							COL_00_TypeOfMeasure = cols[0],
							COL_01_Singular = cols[1],
							COL_02_Plural = cols[2],
							COL_03_AbbreviationSingular = cols[3],
							COL_04_AbbreviationPlural = cols[4],
							COL_05_ConversionToBase = cols[5],
							COL_06_GUID = cols[6],
							COL_07_OwnerGUID = cols[7],
							COL_08_SpecialUse = cols[8],
							COL_09_Active = cols[9],
							COL_10_Deleted = cols[10],
							COL_11_Name = cols[11],
							COL_12_DateCreated = cols[12],
							COL_13_DateChanged = cols[13],
							COL_14_DateDeleted = cols[14],
							COL_15_RecordType = cols[15],
						};
            // The item is added only after all 16 columns are mapped, so the list never holds a
            // half-filled entry.
            list.Add(item);
          }
          else
          {
            throw new Exception(String.Format("File {0} has invalid format.", filename));
          }
        }
      }

      return list;
    }

    // Public Fields
    public string COL_00_TypeOfMeasure = string.Empty;
    public string COL_01_Singular = string.Empty;
    public string COL_02_Plural = string.Empty;
    public string COL_03_AbbreviationSingular = string.Empty;
    public string COL_04_AbbreviationPlural = string.Empty;
    public string COL_05_ConversionToBase = string.Empty;
    public string COL_06_GUID = string.Empty;
    public string COL_07_OwnerGUID = string.Empty;
    public string COL_08_SpecialUse = string.Empty;
    public string COL_09_Active = string.Empty;
    public string COL_10_Deleted = string.Empty;
    public string COL_11_Name = string.Empty;
    public string COL_12_DateCreated = string.Empty;
    public string COL_13_DateChanged = string.Empty;
    public string COL_14_DateDeleted = string.Empty;
    public string COL_15_RecordType = string.Empty;
  }
}
