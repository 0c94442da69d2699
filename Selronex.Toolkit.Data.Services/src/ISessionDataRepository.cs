/*
 * Generic repository contract for session data, addressed by a local store path. Items are written
 * one at a time, read back singly or in bulk through a predicate filter, and copied between two
 * database paths for a given system and device.
 */
using System;
using System.Collections.Generic;

namespace Selronex.Toolkit.Data.Services
{
    public interface ISessionDataRepository
    {
        void Write<T>(T item, string localStore);

        T ReadSingle<T>(Predicate<T> filter, string localStore) where T : new();

        IEnumerable<T> ReadAll<T>(Predicate<T> filter, string localStore) where T : new();

        void CopyData(string targetDbPath, string sourceDbPath, 
            int systemId, int deviceId, IEnumerable<int> parameters = null);

        void CreateTables(string localStore);
    }
}
