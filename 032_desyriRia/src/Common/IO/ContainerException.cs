/*
 * Reports errors of container files as a resource message key plus format parameters, both passed
 * on to StorageException. The constructors are protected, so callers get instances only from the
 * static factories, and each factory fixes one key and the order of its parameters. The
 * serialization constructor lets the exception be rebuilt after it crosses a serialization
 * boundary.
 */
using System;
using System.Runtime.Serialization;

namespace de.syriRia.Common.IO
{
    /// <summary>
    /// Fehler einer Container-Datei (Archiv- und Speicher-Container). Die Instanzen kommen aus den
    /// Fabrikmethoden.
    /// </summary>
    [Serializable]
    public class ContainerException : StorageException, ISerializable
    {
        protected ContainerException(string messageKey, Exception innerException, params object[] parameters)
            : base(messageKey, innerException, parameters)
        {
        }

        /// <summary>
        /// Needed by [Serializable] and ISerializable so the runtime can rebuild the exception from
        /// its serialized data.
        /// </summary>
        protected ContainerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public static ContainerException NotFoundOnDisk(string path)
        {
            return new ContainerException("strStorageContainerNotExist", null, path);
        }

        public static ContainerException NotAvailableOnDisk(string path)
        {
            return new ContainerException("strStorageContainerFileNotAvailable", null, path);
        }

        public static ContainerException PositionBehindStream(string path)
        {
            return new ContainerException("strStorageContainerPositionBehindStream", null, path);
        }

        /// <summary>
        /// The resource text receives its parameters in the order path, expected id, found id.
        /// </summary>
        public static ContainerException IdMismatch(string path, long expectedId, long foundId)
        {
            return new ContainerException("strStorageContainerIdMismatch", null, path, expectedId, foundId);
        }

        public static ContainerException ToSmallToKeepBytes(string path, long size)
        {
            return new ContainerException("strStorageContainerFileToSmall", null, path, size);
        }

        /// <summary>
        /// This is the only factory without a path; the size is given in megabytes.
        /// </summary>
        public static ContainerException CannotCreate(int sizeInMB)
        {
            return new ContainerException("strStorageContainerCannotCreate", null, sizeInMB);
        }

        public static ContainerException VersionUnknown(string path, short version)
        {
            return new ContainerException("strStorageContainerVersionUnknown", null, path, version);
        }
    }
}
