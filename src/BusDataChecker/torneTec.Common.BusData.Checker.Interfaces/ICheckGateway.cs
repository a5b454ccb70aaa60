namespace torneTec.Common.BusData.Checker.Interfaces
{
    using torneTec.Common.BusData.Model.Interfaces;

    /// <summary>
    /// This interface is used for gateways.
    /// </summary>
    public interface ICheckGateway
    {
        /// <summary>
        /// Read-only here; implementations decide which model is exposed.
        /// </summary>
        IModel TargetModel
        {
            get;
        }
    }
}
