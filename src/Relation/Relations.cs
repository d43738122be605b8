/*
 * Declares an empty Relations class with only a parameterless constructor; it holds no state and
 * defines no relations.
 */
namespace torneTec.EIF.Datamanager.Application.dsECUService.Relation
{
    using torneTec.Common.Foundation;
    using torneTec.Common.Foundation.BasicDataStructureInterfaces;
    using torneTec.Common.Foundation.BasicDataStructures;
    using TorneTec.Hbc.Data;
    using TorneTec.Hbc.Data.Helpers;
    using TorneTec.Hbc.Data.Management;
    using TorneTec.Hbc.Data.Types;


    public class Relations
    {
        public Relations() { }
    }
}
