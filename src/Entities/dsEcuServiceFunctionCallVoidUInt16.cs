/*
 * Exposes the ServiceID and ServiceInstance properties of the dsEcuService function-call property
 * set through data accessors built over the kernel's own accessors. ServiceID goes through
 * GetServiceID and SetServiceID, so every write is range-checked, and a rejected value is reported
 * through IFMsg instead of being stored. Change events on ServiceID are forwarded from the
 * underlying accessor. ServiceInstance is passed straight through as a writable decorator. The
 * constructor must store dataKernel before InitAccessors runs, because every accessor is looked up
 * from it.
 */
namespace torneTec.EIF.Datamanager.Application.dsECUService.Entities
{
    using TorneTec.Hbc.Data;
    using TorneTec.Hbc.Data.Management;
    using torneTec.EIF.Object;

    
    
    using torneTec.Common.Foundation.BasicDataStructureInterfaces;
    using TorneTec.Hbc.Data.Helpers.DataAccessor;
    using TorneTec.Hbc.Data.Helpers.Function;
    using TorneTec.Hbc.Data.Helpers.Misc;
    using System.Collections;
    using torneTec.EIF.Messages.Definitions;
    using torneTec.EIF.Messages.Definitions.Interfaces;
    using System.Collections.Generic;

    #region PROPERTYSET
    #region AUTO_GENERATED    
    // AUTO_GENERATED>>>
    [TorneTec.Hbc.Data.Management.PropertySet("torneTec_EIF_SWModule_dsEcuService_FunctionCall_void_UInt16")]
    public class dsEcuServiceFunctionCallVoidUInt16
    { 
        Access dataKernel;
        // DataManagement
        Access dataManagement;
        // DataAccessors
        IDataAccessor<uint> datServiceID;
        IDataAccessor<string> iDatServiceInstance;
        // Messages interface
        IFMessages IFMsg;

        void InitAccessors()
        {
            // IFMsg is taken from the application root object, and SetServiceID depends on it to
            // report invalid values.
            Object mctxt = Object.CreateObject<Object>("torneTec.EIF.ApplRoot");
            IFMsg = Object.GetInterface<IFMessages>(mctxt);
            datServiceID = dataKernel.DataAspect.GetDataAccessor<uint>("ServiceID");
            iDatServiceInstance = dataKernel.DataAspect.GetDataAccessor<string>("ServiceInstance");
        }

        public dsEcuServiceFunctionCallVoidUInt16(IInitializationInfo initInfo)
        {
            dataKernel = initInfo.BaseAccess;
            dataManagement = initInfo.Access;
            InitAccessors();
        }
        
        [TorneTec.Hbc.Data.Management.DataAccessorProvider("ServiceID")]
        public IDataAccessor<uint> ServiceID(IList args)
        {
            FunctorBasedDataAccessor<uint> accessor;
            accessor = new FunctorBasedDataAccessor<uint>(GetServiceID,SetServiceID);
            VoidFunctor<object, PropertyChangedEventArgs<IObjectBase, uint>> eventHandler;
            // Re-raises any change of the stored ServiceID on the wrapping accessor, with null
            // arguments, so that listeners of the wrapper see it.
            eventHandler = delegate
            { 
               accessor.RaiseEvent(null);
            };
            
            // Connect and unconnect both capture the single eventHandler instance, which is what
            // lets the -= in UnConnectFunctor detach the handler added here.
            accessor.ChangedWrapper.ConnectFunctor = delegate
            { 
                datServiceID.Changed += eventHandler;
            };
            
            accessor.ChangedWrapper.UnConnectFunctor = delegate
            { 
                datServiceID.Changed -= eventHandler;
            };
                  
            return accessor;
        }
  
        [TorneTec.Hbc.Data.Management.DataAccessorProvider("ServiceInstance")]
        public IDataAccessor<string> ServiceInstance(IList args)
        {
            var res = new SimpleDecoratorDataAccessor<string>(iDatServiceInstance);
            res.SettableFunction = SettableFunctions.Writable;
            return res;
        }
        
        #region User SourceCode (Do never delete this comment!)
        uint GetServiceID(IObjectBase obj)
        {
            return datServiceID.GetValue(obj);
        }
        
        IResult SetServiceID (IObjectBase obj, uint value)
        {
            // Accepts only 1..65535. For example, 300 is stored, while 0 or 70000 adds an error
            // message and returns Result.Error without touching the stored value.
            if ((value > 0) && (value < 65536))
            {
                return datServiceID.SetValue(obj, value);
            }
            else
            {
                IFMsg.AddMessage(MessageType.Error,
                             "Configuration",
                             null,
                             "Invalid ServiceID value: '{0}'. The value must be in the range: [1..65535].",
                             value);
                
                return Result.Error;
            }
          
        }
        #endregion

    }
    // <<<AUTO_GENERATED
    #endregion // AUTO_GENERATED
    #endregion
}
