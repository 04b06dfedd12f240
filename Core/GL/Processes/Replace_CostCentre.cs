/*
 * Declares an empty marker and a single edit that takes a search expression, an object list and
 * the new cost-centre code.
 */
using System.Collections.Generic;

namespace iSherp_Core.GL.Processes
{
    public interface IBLReplace_CostCentre { }

    public interface IDBReplace_CostCentre
    {
        int EditCostCenter(string searchExpression, List<object> ledObjList, string newcc);
    }
}
