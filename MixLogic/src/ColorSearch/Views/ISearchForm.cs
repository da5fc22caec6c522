/*
 * The search form view contract, on top of MVC.IView. The controller pushes write-only
 * autocomplete suggestion lists for each search field and can get or set the main binding source.
 */
using System.Collections.Generic;
using DRANEBEX;

namespace MixLogic.ColorSearch.Views
{
  interface ISearchForm : MVC.IView
  {
    List<string> AutoCompletePaintSystemList { set; }
    List<string> AutoCompleteColorCodeList { set; }
    List<string> AutoCompleteOwnerColorCode_1List { set; }
    List<string> AutoCompleteOwnerColorCode_2List { set; }
    List<string> AutoCompleteDescription { set; }
    List<string> AutoCompleteFormulaCode { set; }
    List<string> AutoCompleteLocation { set; }
    List<string> AutoCompleteManufacturerList { set; }
    List<string> AutoCompleteModelList { set; }
    List<string> AutoCompleteColorFamilyList { set; }
    List<string> AutoCompleteNavigatorNumber { set; }
    /// <summary>
    /// This is the only readable member; every autocomplete list is set-only.
    /// </summary>
    MVC.IBindingSource MainBindingSource { get; set; }
  }
}
