namespace torneTec.Common.BusData.Model.Interfaces
{
    /// <summary>
    /// Kind of an element of a bus data model.
    /// </summary>
    public enum EEntity
    {
    }

    /// <summary>
    /// A bus data model.
    /// </summary>
    public interface IModel
    {
    }

    /// <summary>
    /// A bus data model that can be created and changed.
    /// </summary>
    public interface IModelCreate
    {
    }
}
