/*
 * Holds one shared list of lock model instances, built once when the type is first used, and
 * answers lookups against it: by model group, by numeric lock type, by name, and by generic name
 * for nomenclature models. The static constructor creates the instance and fills it through
 * genereateMinorList. Every static method and the indexer therefore work on the same fully
 * populated list. Lookups by lockType or name use SingleOrDefault and return a fallback value when
 * nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DaldeVex.Model.LockModel
{
	public class MinorModelList : List<ModelType>
	{
		private static MinorModelList _minorModelList;

		public static MinorModelList minorModelList => _minorModelList;

	    /// <summary>
	    /// Models whose modelValue is at or above Model3.modelNo form one group, so any of them
	    /// returns every qualifying entry, not only those with its own value. Lower values return
	    /// exact matches only. Nomenclature entries are left out in both cases, and results keep
	    /// list insertion order.
	    /// </summary>
	    public static IList<ModelType> getMinorModels(ModelType model)
		{
			if (model.modelValue >= Model3.modelNo)
			{
				return minorModelList.Where(e => e.modelValue >= Model3.modelNo && (!e.IsNomenClature)).ToList();
			}

			return minorModelList.Where(e => e.modelValue == model.modelValue && (!e.IsNomenClature)).ToList();
		}

		public static String getModelName(int lockType)
		{
			// SingleOrDefault throws if two entries share this lockType. When there is no match,
			// the localized not-listed text is returned instead of null.
			ModelType lockModel = minorModelList.SingleOrDefault(e => e.lockType == lockType);
		    return lockModel != null ? lockModel.name : Language.Strings.Gateways_NotListed;
		}

		public static int getModelMaxUser(String lockModelName)
		{
			// The name must match exactly, with the same case, e.g. "PDLN4100/PDL6200" rather than
			// "PDL6200". An unknown name gives 0 rather than an exception.
			ModelType lockModel = minorModelList.SingleOrDefault(e => e.name == lockModelName);
		    return lockModel != null ? lockModel.noUser : 0;
		}
        
        public static int getModelInterface(String lockModelName)
        {
            ModelType lockModel = minorModelList.SingleOrDefault(e => e.name == lockModelName);
            // The Interface enum is returned as its underlying integer. 0 is also returned when no
            // entry has the name.
            return lockModel != null ? Convert.ToInt32(lockModel.Interface) : 0;
        }

		/// <summary>
		/// C# runs this static constructor once, before the first access to any static member, so
		/// callers never see an empty or half-filled list.
		/// </summary>
		static MinorModelList()
		{
			_minorModelList = new MinorModelList();
			_minorModelList.genereateMinorList();
		}

		/// <summary>
		/// Insertion order sets the order of getMinorModels results. It also decides which entry
		/// the indexer's FirstOrDefault returns when several match.
		/// </summary>
		private void genereateMinorList()
		{
			Add( new DL2800() );
			Add( new DL3000() );
			Add( new DL3500() );
			Add( new DL4500() );
			Add( new PDL4500() );
			Add( new DL4100() );
			Add( new PDL4100() );
			Add( new DL3200() );
			Add( new PL3000() );
			Add( new ETDL() );
			Add( new ETPDL() );
			Add( new DK3000() );
			Add( new PDK3000() );
			Add( new PL3500_ETPL() );
			Add( new PDL1300() );
			Add( new DL1300() );
            Add( new PDL1300NW());
            Add( new DL1300NW());
            Add( new DL5300() );
            Add( new DL6300() );
			Add( new PDL3000() );
			Add( new PDL3500() );
			Add( new PDL5300() );
			Add( new PDL6100() );
			Add( new PDL6200() );
            Add( new PDL6300() );
			Add( new PDL6500() );
			Add( new PDL6600() );
            Add( new PDL7100() );
            Add( new PDL8200() );
            Add( new PDL8600() );
			Add( new DL6100() );
			Add( new ETPDNRX() );
			Add( new DL6500() );
			
			Add( new ETPDLN() );
			Add( new ETDLN() );
			Add( new ETPLN() );
			Add( new NETWX_PNL() );

			Add( new PL6100() );
			Add( new PL6500() );
            Add( new PL8200() );
            Add( new PL8600() );
			Add( new PL6200() );
			Add( new PL6600() );
			Add( new ETPLNRX() );
			
			Add( new N95() );
            Add( new N90());

			Add( new N95JT90() );
			Add( new N90JT90() );
			
			Add( new N95JT78() );
			Add( new N90JT78() );
			
			Add( new N95JT12() );
			Add( new N90JT12() );

			Add( new N95JTAB() );
			Add( new ContN95JTAB() );
			Add( new N90JTAB() );
			Add( new N95JT34() );
			Add( new N90JT34());

			Add( new N95IS90() );
			Add( new N90IS90() );
			Add( new N95IS78() );
			Add( new N90IS78() );
			Add( new N90IS12() );
			Add( new N95IS12() );
			Add( new N95ISAB() );
			Add( new N90ISAB() );
			Add( new N95IS34() );
			Add( new N90IS34() );

			Add( new ETPDNiRx() );
		}
        
		public ModelType this[string name]
		{
			get
			{
				// When NomenClatureLockTypes knows the name, an entry also matches by genericName,
				// and the first entry in list order whose name or generic name fits wins.
				// Otherwise only an exact name matches, and null comes back when none does.
				NomenClatureLock lockType = NomenClatureLockTypes.GetLockType( name );
				if ( lockType != null )
				{
					return this.Where( e => e.name == name || e.genericName == lockType.GenericName ).FirstOrDefault();
				}
				return this.Where( e => e.name == name ).FirstOrDefault();
			}
		}
	}
}
