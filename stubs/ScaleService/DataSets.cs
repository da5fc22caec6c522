// Stand-in for the ScaleService typed-DataSet library: 016's Underpour names its namespaces in using lines and
// uses none of their members, so each namespace holds one empty type.
namespace ScaleService
{
    internal class DataSets { }
}

namespace ScaleService.DataSetsTableAdapters
{
    internal class TableAdapterManager { }
}
