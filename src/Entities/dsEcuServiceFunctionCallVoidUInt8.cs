/*
 * Provides the ServiceID and ServiceInstance properties for FunctionCall_void_UInt8 entities.
 * ServiceID is served through a getter and setter pair, so every write is range-checked. A value
 * from 1 to 255 is stored through the base ServiceID accessor. Any other value posts an error
 * through the application's message interface and returns an error result. Change events from the
 * base accessor are relayed to the wrapper only while it is connected. ServiceInstance is a plain
 * writable pass-through. InitAccessors fetches the message interface and both base accessors, and
 * it needs dataKernel to be set first.
 */
namespace torneTec.EIF.Datamanager.Application.dsECUService.Entities
{
    using System;
    using System.CodeDom;
    using System.Collections;
    using System.Collections.Generic;
    
    using torneTec.Common.Foundation;
    using torneTec.Common.Foundation.BasicDataStructureInterfaces;
    using torneTec.Common.Foundation.BasicDataStructures;
    
    using TorneTec.Hbc.Data;
    using TorneTec.Hbc.Data.CodeGenerator;
    using TorneTec.Hbc.Data.Helpers;
    
    using TorneTec.Hbc.Data.Helpers.DataAccessor;
    
    using TorneTec.Hbc.Data.Helpers.Function;
    
    using TorneTec.Hbc.Data.Management;    
    
    using TorneTec.Hbc.Data.Helpers.KeyAccess;    
    
    using TorneTec.Hbc.Data.Types;
    using torneTec.EIF.Messages.Definitions;
    using torneTec.EIF.Messages.Definitions.Interfaces;
    using Object = torneTec.EIF.Object.Object;

    
    [PropertySetAttribute("torneTec_EIF_SWModule_dsEcuService_FunctionCall_void_UInt8")]
    public class dsEcuServiceFunctionCallVoidUInt8
    {
        
        private TorneTec.Hbc.Data.Access dataKernel;
        
        private TorneTec.Hbc.Data.Access dataManagement;
        
        private TorneTec.Hbc.Data.IDataAccessor<uint> datServiceID;
        
        private TorneTec.Hbc.Data.IDataAccessor<string> iDatServiceInstance;

        /// <summary>
        /// Assigned in InitAccessors; SetServiceID uses it on every rejected value.
        /// </summary>
        private IFMessages IFMsg;

        private void InitAccessors()
        {
            // The message interface comes from the "torneTec.EIF.ApplRoot" object and is used to
            // report rejected ServiceID values.
            Object mctxt = Object.CreateObject<Object>("torneTec.EIF.ApplRoot");
            IFMsg = mctxt.GetInterface<IFMessages>();
            // This one base accessor backs GetServiceID, SetServiceID and the change relay in
            // ServiceID.
            this.datServiceID = dataKernel.DataAspect.GetDataAccessor<System.UInt32>("ServiceID");
            this.iDatServiceInstance = dataKernel.DataAspect.GetDataAccessor<System.String>("ServiceInstance");
        }
        
        public dsEcuServiceFunctionCallVoidUInt8(IInitializationInfo initInfo)
        {
            dataKernel = initInfo.BaseAccess;
            dataManagement = initInfo.Access;
            this.InitAccessors();
        }
        
        [DataAccessorProvider("ServiceID")]
        public TorneTec.Hbc.Data.IDataAccessor<uint> ServiceID(System.Collections.IList args)
        {
            // Reads pass through GetServiceID unchanged. Writes pass through SetServiceID, so a
            // value set via this accessor is validated before it is stored.
            FunctorBasedDataAccessor<uint> iDat = new FunctorBasedDataAccessor<uint>(GetServiceID, SetServiceID);
            // Relays a base Changed event by calling RaiseEvent(null) on the wrapper. The sender
            // and the values carried by the base event are not passed on.
            VoidFunctor<object, PropertyChangedEventArgs<TorneTec.Hbc.Data.IObjectBase, uint>> pseudoEventHolder = new VoidFunctor<object, PropertyChangedEventArgs<TorneTec.Hbc.Data.IObjectBase, uint>>((s, e) => { iDat.RaiseEvent(null); });
            // The base event is subscribed only when the wrapper connects and is removed on
            // unconnect. Both lambdas use the same pseudoEventHolder instance, so the -= removes
            // exactly what the += added.
            iDat.ChangedWrapper.ConnectFunctor = (s) => { datServiceID.Changed += pseudoEventHolder; };
            iDat.ChangedWrapper.UnConnectFunctor = (s) => { datServiceID.Changed -= pseudoEventHolder; };
            return iDat;
        }
        
        [DataAccessorProvider("ServiceInstance")]
        public TorneTec.Hbc.Data.IDataAccessor<string> Serviceinstance(System.Collections.IList args)
        {
            SimpleDecoratorDataAccessor<string> iDat = new SimpleDecoratorDataAccessor<string>(iDatServiceInstance);
            iDat.SettableFunction = SettableFunctions.Writable;
            return iDat;
        }
        
        private uint GetServiceID(TorneTec.Hbc.Data.IObjectBase obj)
        {
            return datServiceID.GetValue(obj);
        }
        
        private TorneTec.Hbc.Data.IResult SetServiceID(TorneTec.Hbc.Data.IObjectBase obj, uint value)
        {
            // Both bounds are exclusive: 0 and 256 are rejected, while 1 and 255 are stored. The
            // value is a uint, so negative input cannot reach this check.
            if ((value > 0  && value < 256))
            {
                return datServiceID.SetValue(obj, value);
            }
            else
            {
                // Nothing is written on rejection, so the previous ServiceID stays in place.
                IFMsg.AddMessage(MessageType.Error, "Configuration", null, "Invalid ServiceID value: '{0}'. The value must be in the range: [1..255].", value);
                return TorneTec.Hbc.Data.Helpers.Misc.Result.Error;
            }
        }
    }
}
