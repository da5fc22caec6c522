/*
 * Search screen that fills its drop-downs from lists handed in and forwards button clicks as
 * actions. Both setters add a blank first entry so no filter can be chosen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ApplicationIntegration.UserInformation;
using DRANEBEX;

using MixHistory = MixLogic.MixHistory;
using MixHistoryModels = MixLogic.MixHistory.Models;

namespace MixLogic.MixHistory.Views
{
  public partial class Search :
    BaseScreen
  {
    public Search()
    {
      InitializeComponent();
    }



    public List<TranslationItemValue> MixTypes
    {
      set
      {
        // A null list leaves the drop-down as it was.
        if (value != null)
        {
          List<TranslationItemValue> mixTypes = new List<TranslationItemValue>();
          mixTypes.AddRange(value.ToArray());

          // The blank entry lets the user choose no mix type, leaving the primer filter off.
          mixTypes.Insert(0, new TranslationItemValue(string.Empty));

          this.lcMixType.LoadList(mixTypes.ToArray());
        }
      }
    }



    public List<UserInformation> Users
    {
      set
      {
        if (value != null)
        {
          List<string> userNames = new List<string>();
          foreach (UserInformation user in value)
          {
            userNames.Add(user.UserName);
          }
          // Sorted before the blank is inserted, so the blank stays first.
          userNames.Sort();
          userNames.Insert(0, string.Empty);

          this.lcMixedBy.LoadList(userNames.ToArray());
        }
      }
    }



    #region Action Buttons Method(s)
    private void btnClear_Click(object sender, EventArgs e)
    {
      this.ActionNotify(Actions.Search.Clear);
    } // btnClear_Click(object, EventArgs) 



    private void TheSaveOrSelectButton_Click(object sender, EventArgs e)
    {
      // The Search button and Enter key both raise SearchAction.
      this.ActionNotify(Actions.Search.SearchAction);
    } // TheSaveOrSelectButton_Click(object, EventArgs) 
    #endregion
  }
} // MixLogic.MixHistory.Views
