namespace Selronex.Toolkit.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// Stores and reads back items of one kind by their key.
    /// </summary>
    public interface IRepository<T, TKey>
    {
        /// <summary>Stores a new item made from the prototype and returns it with its key.</summary>
        T Create(T prototype);

        /// <summary>Deletes every item.</summary>
        void Delete();

        void Delete(T instance);

        T Retrieve(TKey id);

        IEnumerable<T> Retrieve();

        void Update(T instance);
    }
}
