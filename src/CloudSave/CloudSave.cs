/*
 * Contracts for cloud saves: a manager lists, refreshes and finds saves by identifier, and each
 * save uploads itself, downloads with progress, or exposes cached and writable streams.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RalneVan.CloudSave
{
    public interface ICloudSave
    {
        string Identifier { get; }
        DateTime Updated { get; }
        string RemoteHash { get; }

        ITask Upload();
        IProgressTask<Stream> DownloadAndRead();
        Stream ReadFromCache();
        Stream OpenForWrite();
    }

    public interface ICloudSaveManager
    {
        ITask<IEnumerable<ICloudSave>> RefreshCloudSaveList();
        IEnumerable<ICloudSave> GetCloudSaveList();

        ICloudSave GetCloudSaveById(string identifier);
        ICloudSave GetOrCreateNew(string identifier);
    }
}
