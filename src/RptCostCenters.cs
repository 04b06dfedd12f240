/*
 * Serves cost-center report queries by forwarding each call to a new GLDataLayer.RptCostCenters
 * and returning its envelope unchanged, so filtering, sorting and search rules all live in the
 * data layer.
 */
namespace GLSetup
{
    public class RptCostCenters : iSherp_Core.GL.RptIBLCostOfCenters
    {
        /// <summary>
        /// The search expression and its values go through as given; params lets callers list the
        /// values inline.
        /// </summary>
        public iSherp_Core.IEnvelope rptListOfCC(string SerachExpression, params object[] objList)
        {
            iSherp_Core.GL.RptIDBCostOfCenters _dal = new GLDataLayer.RptCostCenters();
            return _dal.rptListOfCC(SerachExpression, objList);
        }

        public iSherp_Core.IEnvelope GetdataByStatus(string rbStatuscc)
        {
            iSherp_Core.GL.RptIDBCostOfCenters _dal = new GLDataLayer.RptCostCenters();
            return _dal.GetdataByStatus(rbStatuscc);
        }

        public iSherp_Core.IEnvelope GetdataByType(string rbTypecc)
        {
            iSherp_Core.GL.RptIDBCostOfCenters _dal = new GLDataLayer.RptCostCenters();
            return _dal.GetdataByType(rbTypecc);
        }

        public iSherp_Core.IEnvelope GetdataBySorting(string rbSortBycc)
        {
            iSherp_Core.GL.RptIDBCostOfCenters _dal = new GLDataLayer.RptCostCenters();
            return _dal.GetdataBySorting(rbSortBycc);
        }

        /// <summary>
        /// Overload of the status query that also narrows by type; both strings go to the data
        /// layer's two-argument GetdataByStatus in this order.
        /// </summary>
        public iSherp_Core.IEnvelope GetdataByStatus(string rbStatuscc, string rbTypecc)
        {
            iSherp_Core.GL.RptIDBCostOfCenters _dal = new GLDataLayer.RptCostCenters();
            return _dal.GetdataByStatus(rbStatuscc, rbTypecc);
        }
    }
}
