namespace iSherp_Core
{
    /// <summary>
    /// What passes between the business layer and the data layer: a master (a DataSet, a DataTable
    /// or a value) and a detail (lines, or a count).
    /// </summary>
    public interface IEnvelope
    {
        void SetMaster(object master);
        void SetDetail(object detail);
        object GetMaster();
        object GetDetail();
    }

    public class Envelope : syveVia_Core.IEnvelope
    {
        private object _master;
        private object _detail;

        public void SetMaster(object master) { _master = master; }
        public void SetDetail(object detail) { _detail = detail; }
        public object GetMaster() { return _master; }
        public object GetDetail() { return _detail; }
    }

    public interface IBLOperations { }

    public interface ICRUDOperations { }
}

namespace syveVia_Core
{
    public interface IEnvelope : iSherp_Core.IEnvelope { }

    /// <summary>The one envelope class, under the name that syveVia files import.</summary>
    public class Envelope : iSherp_Core.Envelope { }

    public interface IBLOperations { }
}
