/*
 * Nested helpers of JobPanel: a serializable holder that caches its list of template links and its
 * related job, panel and panel operation records, and a set of nullable id fields used as select
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using MVC;
using Equin.ApplicationFramework;

namespace UserData
{
public partial class Manager
{
  public partial class JobPanel : Model , IJobPanel
  {

    [Serializable]
    private class Relations
    {
      public List<Manager.JobPanelTemplate> JobPanelTemplates = null;

      public Manager.Job Job = null;
      public Manager.Panel Panel = null;
      public Manager.PanelOperation PanelOperation = null;
    }


    public class SelectParams
    {

      public int? JobPanelId = null;
      public int? JobId = null;
      public int? PanelId = null;
      public int? PanelOperationId = null;
    }
  }
}
}
