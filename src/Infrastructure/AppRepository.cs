/*
 * Generic data access over the injected context: Items exposes the entity's whole set, Create adds
 * and saves at once, and Remove finds a row by integer key, then deletes and saves it.
 */
using OrdersAccount.Interfaces;
using OrdersAccount.Models;
using System.Collections.Generic;

namespace OrdersAccount.Infrastructure
{
    public class AppRepository<T> : IAppRepository<T> where T : class
    {
        private readonly AppDbContext _context;

        public AppRepository(AppDbContext context)
        {
            _context = context;
        }

        public IEnumerable<T> Items => _context.Set<T>();

        public void Create(T item)
        {
            _context.Add(item);
            _context.SaveChanges();
        }

        public bool Remove(int id)
        {
            // A missing row yields false and nothing is saved.
            T item = _context.Set<T>().Find(id);
            if (item == null)
                return false;
            _context.Remove(item);
            _context.SaveChanges();
            return true;
        }
    }
}
