using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ManagedSYMbol.Types;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Utility;
using ILogger = Logger.ILogger;

namespace ManagedSYMbol.Client
{
    public abstract class SYMbolStorageObject : IStorageObject
    {
        protected ILogger Trace { get; set; }
        private SYMbolClient _Client;
        public SYMbolStorageObject(SYMbolClient client)
        {
            Trace = Logger.GeneralEventLogger.getDefaultLogger();
            _Client = client;
        }

        /// <summary>
        /// get the storage system (wrapping the client connection).
        /// </summary>
        public IStorageSystem StorageSystem
        {
            get { return _Client.StorageSystem; }
        }

        /// <summary>
        /// get the Storage system as a SYMbolStorageSystem (it is already one)
        /// </summary>
        public StorageSystem SYMbolStorageSystem
        {
            get { return (StorageSystem) _Client.StorageSystem; }
        }

        /// <summary>
        /// get the SYMbolClient connection.
        /// </summary>
        /// <returns></returns>
        public SYMbolClient GetClient()
        {
            return _Client;
        }

        /// <summary>
        /// Convience overlaod to find parents (rather than specifically stating find item we can state "findParent"
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="guid"></param>
        /// <param name="listItems"></param>
        /// <returns></returns>
        public T findParent<T>(IReferencable guid, IList<T> listItems) where T : IReferencable
        {
            return findItem<T>(guid, listItems);
        }

        /// <summary>
        /// Give the iterable list and a referencable object, this class will consume the iterable object and 
        /// find the element in the list via its UUID and then it will return the item in the list or it will
        /// return null if the item isn't in the list.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="guid"></param>
        /// <param name="listItems"></param>
        /// <returns></returns>
        public T findItem<T>(IReferencable guid, IList<T> listItems) where T : IReferencable
        {
            foreach (T e in listItems)
            {
                // Compares by GUID, not reference; the first match wins and a miss gives null for
                // reference types.
                if (e.GUID.Equals(guid.GUID))
                    return e;
            }
            return default(T);
        }

        /// <summary>
        /// Find all the children in a list that are associated to a parent, basically
        /// build a list of all the items in the list that belong to that parent.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="P"></typeparam>
        /// <param name="fullList"></param>
        /// <param name="parent"></param>
        /// <param name="propertyAccess"></param>
        /// <returns></returns>
        public IList<T> findChildren<T, P>(IList<T> fullList, IReferencable parent, Func<T, P> propertyAccess) where P : IReferencable
        {
            List<T> retVal = new List<T>();

            // Keeps items whose reference from propertyAccess is non-null and whose GUID equals
            // the parent's; a null parent gives an empty list.
            var items
                =
                from e in (from item in fullList select new { item = item, nonNullItem = propertyAccess(item) })
                where e.nonNullItem != null
                && parent != null
                && e.nonNullItem.GUID.Equals(parent.GUID)
                select e.item;

            if (items != null) retVal.AddRange(items);

            return retVal;
        }

        /// <summary>
        /// build a list by passing each SYMbol object to the given constructor function.
        /// </summary>
        protected static List<T> NewList<T, SYM>(IEnumerable<SYM> symObjArray, Func<SYM, T> invokeConstructor)
        {
            List<T> list = new List<T>();
            // A null source yields an empty list rather than an exception.
            if (symObjArray == null) return list;
            foreach (SYM obj in symObjArray)
            {
                list.Add(invokeConstructor(obj));
            }
            return list;
        }

        /// <summary>
        /// implement this abstract class in children to display information out via
        /// ToString to help users determine which element is which.  Use this in conjunction
        /// with the TypeNameString to build out the whole the tem string to print the object out.
        /// </summary>
        /// <returns></returns>
        protected virtual IList<object> FieldValuesForToString()
        {
            return new List<object>();
        }

        /// <summary>
        /// Overridden ToString method to print out helpful information about what is
        /// stored in the IStorageObject, where necessary (and someday to all) the object will
        /// provide a formal interface to return a detail string, while this will print a "toString" version.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(GetType().Name).Append(" : ");
            // Throws if any field value is null, since ToString is called on each.
            IEnumerable<string> strings = from obj in FieldValuesForToString() select obj.ToString();
            sb.Append(string.Join(" / ", strings.ToArray<string>()));            
            return sb.ToString();
        }
    }
}
