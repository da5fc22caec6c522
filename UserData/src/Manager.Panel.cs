/*
 * Maps the Panel table to Manager.Panel objects in the same way as Owner. Setters record changes
 * in NeedsCommit and raise OnPropertyChanged, and JobPanels are loaded lazily by PanelId and
 * cached. The SQL texts use numbered placeholders, where a null argument matches any value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MVC;
using System.Runtime.CompilerServices;
using Equin.ApplicationFramework;

namespace UserData
{
    public partial class Manager
    {
        /// <summary>
        /// <para>Table Name: Panel</para>
        /// </summary>
        [Serializable]
        public partial class Panel : Model, IPanel
        {
            // Access Methods

            public List<Manager.Panel> Items
            {
                // Created on first read and kept per object; the binding view below is built over
                // this same list.
                get
                {
                    if (Property.Items == null)
                        Property.Items = new List<Manager.Panel>();
                    return Property.Items;
                }
            }
            public Equin.ApplicationFramework.BindingListView<Manager.Panel> BindingListItems
            {
                get
                {
                    if (Property.BindingListItems == null)
                        Property.BindingListItems = new Equin.ApplicationFramework.BindingListView<Manager.Panel>(Items);
                    return Property.BindingListItems;
                }
            }
            /// <summary>
            /// A non-null id marks an existing row and null marks a new one; NeedsCommit is set
            /// only when the value differs.
            /// </summary>
            public int? PanelId { get { return Property.PanelId; } set { if (Property.PanelId != value) NeedsCommit = true; Property.PanelId = value; if (value != null) IsNewRecord = false; else IsNewRecord = true; OnPropertyChanged("PanelId"); } }
            /// <summary>
            /// The other setters follow the same rule: a differing value sets NeedsCommit, and the
            /// notification fires on every set.
            /// </summary>
            public string PanelCode { get { return Property.PanelCode; } set { if (Property.PanelCode != value) NeedsCommit = true; Property.PanelCode = value; OnPropertyChanged("PanelCode"); } }
            public string PanelDescription { get { return Property.PanelDescription; } set { if (Property.PanelDescription != value) NeedsCommit = true; Property.PanelDescription = value; OnPropertyChanged("PanelDescription"); } }

            /// <summary>
            /// Queried once by PanelId and cached in Relation.JobPanels; a panel without an id gets
            /// an empty list cached instead.
            /// </summary>
            public List<Manager.JobPanel> JobPanels { get {
                if (Relation.JobPanels != null) return Relation.JobPanels;
                if (PanelId != null)
                {
                    Relation.JobPanels = Manager.JobPanel.Select(
                        new Manager.JobPanel.SelectParams
                        {
                            PanelId = PanelId,
                        }
                    );
                }
                else
                {
                    Relation.JobPanels = new List<Manager.JobPanel>();
                }
                return Relation.JobPanels;
            }}

            // Member Variables

            private bool IsNewRecord = true;
            public bool NeedsCommit = true; // This must be public for the use of Bubble-up in the parent Model.  If only members of Manager.Xxx could reference it C# would be more elegant.
            public Manager.Panel Next = null;
            private Properties Property = new Properties();
            private Relations Relation = new Relations();
            private bool Committing = false;

            // Constructor

            public Panel() : base()
            {
            }

            // Constructor with defaults

            public Panel(
                string PanelCode = "",
                string PanelDescription = ""
            ) : base()
            {
                // Writes Property directly, so no notifications are raised; the panel stays a new
                // record with NeedsCommit true.
                Property.PanelCode = PanelCode;
                Property.PanelDescription = PanelDescription;
            }

            /// <summary>
            /// Placeholder {0} is PanelId, {1} is PanelCode and {2} is PanelDescription; a null
            /// argument makes its clause true.
            /// </summary>
            internal const string IdsQuery = @"
SELECT
PanelId
FROM
[Panel]
WHERE
({0} is null OR [PanelId] = {0})
 AND ({1} is null OR [PanelCode] = {1})
 AND ({2} is null OR [PanelDescription] = {2})
";
            /// <summary>
            /// If all three arguments are null, every clause is true and every Panel row matches.
            /// </summary>
            internal const string DeleteQuery = @"
DELETE FROM [Panel] WHERE
({0} is null OR [PanelId] = {0})
 AND ({1} is null OR [PanelCode] = {1})
 AND ({2} is null OR [PanelDescription] = {2})
";
            /// <summary>
            /// Takes only the two non-key columns, so PanelCode is {0} here but {1} in the other
            /// commands.
            /// </summary>
            internal const string InsertQuery = @"
INSERT INTO [Panel]
([PanelCode]
,[PanelDescription])
VALUES
(
{0}
,{1}
)

";
            /// <summary>
            /// The row is chosen by {0}, the PanelId.
            /// </summary>
            internal const string UpdateQuery = @"
UPDATE [Panel] SET
[PanelCode] = {1}
,[PanelDescription] = {2}
WHERE
([PanelId] = {0})
";
            internal const string SelectQuery = @"
SELECT
[PanelId]
,[PanelCode]
,[PanelDescription]
FROM
[Panel]
WHERE
({0} is null OR [PanelId] = {0})
 AND ({1} is null OR [PanelCode] = {1})
 AND ({2} is null OR [PanelDescription] = {2})
";

        }
    }
}
