/*
 * Computes a volume-weighted VOC rate for the bases of a mix, where each base's volume is Actual
 * divided by UnitsPerGallon.
 */
using System.Collections.Generic;
using UserData;

namespace UserData
{
  public class VOCBase
  {
    public string Ingredient = string.Empty;
    public int RatioIndex = 0;
    public decimal UnitsPerGallon = 0.0M;
    public decimal Actual = 0.0M;
    public decimal VOCExemptPerGallon = 0.0M;
    public decimal VOCPerGallon = 0.0M;
  }

  public class VOCDetail
  {
    public List<VOCBase> Bases = new List<VOCBase>();

    public static decimal CalcVOC(VOCDetail detail, int iRatioIndex, bool bCalcLessExempts)
    {
      int i;
      decimal dCur, evocval;
      decimal VOC = 0.0M;
      decimal QTOT = 0.0M;

      for (i = 0; i < detail.Bases.Count; i++)
      {
        // A negative iRatioIndex includes every base.
        if( iRatioIndex >= 0)
        { 
          if (detail.Bases[i].RatioIndex != iRatioIndex) continue;
        }

        // A zero UnitsPerGallon zeroes VOC and stops the loop, so the method returns 0 even when
        // earlier bases added volume.
        if (detail.Bases[i].UnitsPerGallon == 0.0M) { VOC = 0.0M; break; } // if error

        dCur = detail.Bases[i].Actual / detail.Bases[i].UnitsPerGallon;

        QTOT += dCur;

        // calc voc less exempts
        if (bCalcLessExempts == true)
        {
          if (detail.Bases[i].VOCExemptPerGallon > 0.0M)
          {
            if (detail.Bases[i].VOCExemptPerGallon > detail.Bases[i].VOCPerGallon)
            {
              // With dCur 0.5, VOCPerGallon 300 and exempt 400, evocval is 0.25, QTOT falls to
              // 0.375 and the result rises from 300 to 400.
              evocval = 1.0M - ((detail.Bases[i].VOCPerGallon) / (detail.Bases[i].VOCExemptPerGallon));

              QTOT = QTOT - (dCur * evocval);
            }
          }
        }

        VOC += (dCur * detail.Bases[i].VOCPerGallon);
      }

      if (QTOT > 0.0M) VOC = VOC / QTOT;
      else VOC = 0.0M;

      return VOC;
    }
  }
}
