using System.Collections.Generic;
using UserData;

namespace UserData
{
  /// <summary>
  /// One ingredient in the VOC calculation. It holds the actual amount, units per gallon, and VOC
  /// with and without exempts per gallon.
  /// </summary>
  public class QUEBase
  {
    public string QUEingre = string.Empty;
    public int QUEratioindex = 0;
    public decimal QUEunitspergal = 0.0M;
    public decimal QUEactual = 0.0M;
    public decimal QUEvocex_gal = 0.0M;
    public decimal QUEvoc_gal = 0.0M;
  }

  public class QUEdetail
  {
    public List<QUEBase> QUEbases = new List<QUEBase>();

    /// <summary>
    /// Returns the volume-weighted VOC of the bases. It returns 0 when the total volume is not
    /// positive.
    /// </summary>
    public static decimal QUEcalcVOCgen(QUEdetail que, int iRatioIndex, bool bCalcLessExempts)
    {
      int i;
      decimal dCur, evocval;
      decimal VOC = 0.0M;
      decimal QTOT = 0.0M;

      for (i = 0; i < que.QUEbases.Count; i++)
      {
        // A negative ratio index includes every base. Otherwise only bases with that index are
        // counted.
        if( iRatioIndex >= 0)
        { 
          if (que.QUEbases[i].QUEratioindex != iRatioIndex) continue;
        }

        // A zero units-per-gallon value makes the whole result 0, even if other bases were already
        // summed.
        if (que.QUEbases[i].QUEunitspergal == 0.0M) { VOC = 0.0M; break; } // if error

        dCur = que.QUEbases[i].QUEactual / que.QUEbases[i].QUEunitspergal;

        QTOT += dCur;

        // calc voc less exempts
        if (bCalcLessExempts == true)
        {
          if (que.QUEbases[i].QUEvocex_gal > 0.0M)
          {
            if (que.QUEbases[i].QUEvocex_gal > que.QUEbases[i].QUEvoc_gal)
            {
              // Example: with voc 300 and vocex 500, 0.4 of the base volume is removed from the
              // total as exempt.
              evocval = 1.0M - ((que.QUEbases[i].QUEvoc_gal) / (que.QUEbases[i].QUEvocex_gal));

              QTOT = QTOT - (dCur * evocval);
            }
          }
        }

        VOC += (dCur * que.QUEbases[i].QUEvoc_gal);
      }

      // Example: 1 gal at 300 plus 1 gal at 500 over 2 gal gives 400.
      if (QTOT > 0.0M) VOC = VOC / QTOT;
      else VOC = 0.0M;

      return VOC;
    }
  }
}
