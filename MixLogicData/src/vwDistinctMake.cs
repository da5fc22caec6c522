namespace MixLogicData
{
	public partial class Manager
	{
		public partial class vwDistinctMake
		{
			//Delete query.
			internal const string DeleteQuery =
@"
DELETE FROM [vwDistinctMake] WHERE
({0} is null OR [Make] = {0})
";

			//Insert query.
			internal const string InsertQuery =
@"
INSERT INTO vwDistinctMake
([Make])
VALUES
(
{0}
)
";

			//Update query: the view has no key, so the row is the one with this make.
			internal const string UpdateQuery =
@"
UPDATE [vwDistinctMake] SET
[Make] = {0}
WHERE
([Make] = {0})
";

			//Complete query for selecting records.
			internal const string SelectQuery =
@"
SELECT
[Make]
FROM
[vwDistinctMake]
WHERE
({0} is null OR [Make] = {0})
 ORDER BY [Make]
";

			public string Make
			{
				get
				{
					return Property.Make;
				}
				set
				{
					if( Property.Make != value ) NeedsCommit = true;
					Property.Make = value;
					OnPropertyChanged("Make");
				}
			}
		}
	}
}
