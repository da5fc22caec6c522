/*
 * Reads a tab-separated text file: the first line is skipped as a header and each following line
 * must split into exactly 16 columns, copied by position into the numbered string fields. Load
 * keeps a single instance that each row overwrites, leaving the last row in place. LoadList
 * returns a fresh object per row in file order. The first row with any other column count raises
 * an exception, and the values stay unparsed text.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MixLogic.Migration
{
  /// <summary>
  /// One row of the file. Each field's number is its zero-based column, and all fields default to
  /// empty strings, so an object that was never loaded holds no nulls.
  /// </summary>
  public class User_Settings_MixUnitOfMeasure
  {
    // Constructors
    public User_Settings_MixUnitOfMeasure()
    {
    }

    // Methods
    public void Load(string filename)
    {
      FileInfo fileInfo = new FileInfo(filename);
      string className = fileInfo.FullName.Replace(fileInfo.Extension, string.Empty);

      // A missing file throws from the StreamReader constructor; the using block releases the
      // reader even when a bad row throws inside the loop.
      using (StreamReader sr = new StreamReader(filename))
      {
        string line = sr.ReadLine(); // Read first line with the column names
        while ((line = sr.ReadLine()) != null)
        {
          string[] cols = line.Split('\t');
          // For example, a line with 15 tabs splits into 16 parts and is accepted, but a blank
          // line splits into 1 and a value containing a tab adds an extra part, and either ends
          // the load.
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
            // Earlier rows have already been written into the fields, so an instance whose load
            // failed holds a mix of new and old values.
            throw new Exception(String.Format("File {0} has invalid format.", filename));
          }
        }
      }
    }

    /// <summary>
    /// Returns an empty list when the file has no data rows; on a malformed row it throws and
    /// nothing read so far is returned.
    /// </summary>
    public static List<User_Settings_MixUnitOfMeasure> LoadList(string filename)
    {
      List<User_Settings_MixUnitOfMeasure> list = new List<User_Settings_MixUnitOfMeasure>();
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
						User_Settings_MixUnitOfMeasure item = new User_Settings_MixUnitOfMeasure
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
            // Appended only after all 16 columns are assigned, so no partial item reaches the
            // list.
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
    /// <summary>
    /// The conversion value and the flag-named fields below stay as raw text; callers must parse
    /// them before doing arithmetic or tests.
    /// </summary>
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
