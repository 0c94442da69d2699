namespace Selronex.Toolkit.DataAccess.Converter
{
    using System.Data;

    /// <summary>
    /// A data object that fills itself from a row of a query.
    /// </summary>
    public interface IDataFiller
    {
        void HydrateObject(IDataRecord Row);
    }
}
