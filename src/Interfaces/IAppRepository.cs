/*
 * Contract for listing, adding and key-based removal of one entity type.
 */
using System.Collections.Generic;

namespace OrdersAccount.Interfaces
{
    public interface IAppRepository<T>
    {
        IEnumerable<T> Items { get; }

        void Create(T item);

        bool Remove(int id);
    }
}
