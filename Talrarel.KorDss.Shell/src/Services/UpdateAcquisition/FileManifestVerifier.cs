/*
 * Decides whether a downloaded file matches a manifest by checking, in order, that the manifest is
 * present, that the file exists, that its byte length equals the manifest size, and that its hash
 * equals the manifest's hash bytes. Each check returns false at the first failure, so the costly
 * hash is only computed for files of the right size. The hash check accepts either a SHA-256 or an
 * MD5 digest of the file.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
    public class FileManifestVerifier : IFileManifestVerifier
    {
        public bool IsValid(string filePath, Manifest manifest)
        {
            if (manifest == null) { return false; }

            var fileExists = FileExists(filePath);
            if (!fileExists) { return false; }

            bool isExpectedLength = IsExpectedLength(filePath, manifest);
            if (!isExpectedLength) { return false; }

            bool isHashMatch = IsHashMatch(filePath, manifest);
            if (!isHashMatch) { return false; }

            return true;
        }

        private bool FileExists(string filePath)
        {
            return File.Exists(filePath);
        }

        private bool IsExpectedLength(string filePath, Manifest manifest)
        {
            FileInfo fileInfo = new FileInfo(filePath);
            // FileInfo.Length throws FileNotFoundException for a missing file, so this existence
            // check keeps the method returning false instead.
            if (!fileInfo.Exists) { return false; }

            var length = fileInfo.Length;
            return (length == manifest.FileSizeBytes);
        }

        private bool IsHashMatch(string filePath, Manifest manifest)
        {
            var expectedHashValue = manifest.Md5;
            if (expectedHashValue == null) { return false; }

            var fileHash = GenerateFileHash(filePath);
            // SHA-256 is tried first. Only when it differs is the file read a second time for MD5,
            // so a 16-byte expected value always costs two full reads of the file.
            var isHashMatch = fileHash.SequenceEqual(expectedHashValue.Value);
            if (!isHashMatch)
            {
                fileHash = GenerateLegacyFileHash(filePath);
                isHashMatch = fileHash.SequenceEqual(expectedHashValue.Value);
            }

            return isHashMatch;
        }

        private byte[] GenerateFileHash(string fullFileName)
        {
            using (var hasher = new SHA256Managed())
            {
                using (var fileStream = File.OpenRead(fullFileName))
                {
                    return hasher.ComputeHash(fileStream);
                }
            }
        }

        private byte[] GenerateLegacyFileHash(string fullFileName)
        {
            using (MD5 md5 = MD5.Create())
            {
                using (var fileStream = File.OpenRead(fullFileName))
                {
                    return md5.ComputeHash(fileStream);
                }
            }
        }
    }
}
