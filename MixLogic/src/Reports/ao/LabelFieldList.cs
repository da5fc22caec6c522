/*
 * Names a List<LabelField> as its own type without adding members.
 */
using System.Collections.Generic;

namespace MixLogic.Reports.ao
{
    class LabelFieldList : List<LabelField>
    {
    }
}
