/*
 * Business-layer city operations that forward each request to GLDataLayer.Cities through the
 * IDBCities interface. Each method creates its own data-layer instance, makes a single call and
 * returns that result, so nothing is shared between calls. Paged grid lookups, segment checks,
 * freight-zone lists and next-code generation all take this same one-step path.
 */
using System;

namespace GLSetup
{
  public class Cities : iSherp_Core.GL.IBLCities
    {
        public int Edit(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBCities Ctry = new GLDataLayer.Cities();
            return Ctry.Update(_envelope);
        }
      
        public iSherp_Core.IEnvelope GetAll(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBCities Ctr = new GLDataLayer.Cities();
            return Ctr.SelectAll(_envelope);
        }
        public int CountSegment()
        {
            iSherp_Core.GL.IDBCities Ctr = new GLDataLayer.Cities();
            return Ctr.CountSegment();
        }
        public iSherp_Core.IEnvelope CheckSegment(string SegmentCode)
        {
            iSherp_Core.GL.IDBCities Ctr = new GLDataLayer.Cities();
            return Ctr.CheckSegment(SegmentCode);
        }
        public iSherp_Core.IEnvelope GetByID(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBCities Ctry = new GLDataLayer.Cities();
            return Ctry.SelectByID(_envelope);
        }
        public int Insert(iSherp_Core.IEnvelope _envelope)
        {
            iSherp_Core.GL.IDBCities Ctry = new GLDataLayer.Cities();
            return Ctry.Create(_envelope);
        }
        /// <summary>
        /// Page index, page size and both filter strings reach GridPopulation unchanged and in the
        /// same order, so any paging arithmetic or filter matching happens in the data layer.
        /// </summary>
        public iSherp_Core.IEnvelope GridPopulationResult(int _Pageindex, int _pagesize, string  FilterCode,string FilterCity)
        {
            iSherp_Core.GL.IDBCities Ctry = new GLDataLayer.Cities();
            return Ctry.GridPopulation(_Pageindex, _pagesize, FilterCode, FilterCity);
        }

        /// <summary>
        /// Always throws NotSupportedException, so deleting a city must go through DeleteByCode.
        /// </summary>
        public int Remove(iSherp_Core.IEnvelope _envelope)
        {
            throw new NotSupportedException();
        }

        public iSherp_Core.IEnvelope GetFreightZone()
        {
            iSherp_Core.GL.IDBCities Fz = new GLDataLayer.Cities();
            return Fz.SelectFreightzone();
        }
        /// <summary>
        /// SelectNextCodeForCity produces the whole next city code, and this layer adds no
        /// formatting or increment of its own.
        /// </summary>
        public string GetNextCodeForCity()
        {
            iSherp_Core.GL.IDBCities Ctr = new GLDataLayer.Cities();
            return Ctr.SelectNextCodeForCity();
        }
        public int DeleteByCode(string Code)
        {
            iSherp_Core.GL.IDBCities Ctr = new GLDataLayer.Cities();
            return Ctr.DeleteByCode(Code);
        }
    }
}
