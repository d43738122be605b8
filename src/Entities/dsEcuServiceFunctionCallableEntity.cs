/*
 * Provides the property set that the data manager finds by its PropertySet name and creates with
 * the initialization info. The constructor keeps both accesses, then fetches the Name accessor and
 * the Occurrence relation from the kernel. The three providers ignore their argument list and give
 * the same answer for every object.
 */
namespace torneTec.EIF.Datamanager.Application.dsECUService.Entities
{
    using TorneTec.Hbc.Data;
    using TorneTec.Hbc.Data.Management;
    using torneTec.EIF.Object;

    
    using torneTec.Common.Foundation.BasicDataStructureInterfaces;
    using TorneTec.Hbc.Data.Helpers.DataAccessor;
    using System.Collections;
    #region PROPERTYSET
    #region AUTO_GENERATED    
    // AUTO_GENERATED>>>
    [TorneTec.Hbc.Data.Management.PropertySet("torneTec_EIF_SWModule_dsEcuService_FunctionCallAble")]
    public class dsEcuServiceFunctionCallableEntity
    { 
        /// <summary>
        /// The kernel keeps one accessor per name, so iDatName shares its Name data with every
        /// other caller that asks for that name.
        /// </summary>
        Access dataKernel;
        // DataManagement
        Access dataManagement;
        
        // Relations
        IRelationAccessor iRelOccurrence;
        // DataAccessors
        IDataAccessor<string> iDatName;

        void InitAccessors()
        {
            iDatName = dataKernel.DataAspect.GetDataAccessor<string>("Name");
            iRelOccurrence = dataKernel.DataAspect.GetRelationAccessor("torneTec_EIF_SWModule_Occurrence");
        }

        public dsEcuServiceFunctionCallableEntity(IInitializationInfo initInfo)
        {
            dataKernel = initInfo.BaseAccess;
            dataManagement = initInfo.Access;
            // Must run after dataKernel is assigned; called earlier, it would dereference a null
            // field.
            InitAccessors();
        }
        
        /// <summary>
        /// The attribute has no name, so the data manager matches this provider by its method name;
        /// each call builds a new accessor.
        /// </summary>
        [TorneTec.Hbc.Data.Management.DataAccessorProvider]
        public IDataAccessor<bool> IsFunction(IList args)
        {
            // Always false for every object, regardless of its data.
            return new FunctorBasedDataAccessor<bool>(iObjectBase => false);
        }

        [TorneTec.Hbc.Data.Management.DataAccessorProvider]
        public IDataAccessor<bool> IsMoveable(IList args)
        {
            // Always true for every object, so these entries can always be moved.
            return new FunctorBasedDataAccessor<bool>(iObjectBase => true);
        }


        [TorneTec.Hbc.Data.Management.DataAccessorProvider]
        public IDataAccessor<bool> IsForLibrary(IList args)
        {
            // Always false for every object, so these entries are never offered for libraries.
            return new FunctorBasedDataAccessor<bool>(iObjectBase => false);
        }
  
    }
    // <<<AUTO_GENERATED
    #endregion // AUTO_GENERATED
    #endregion
}
