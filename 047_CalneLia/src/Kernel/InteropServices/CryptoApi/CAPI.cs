/*
 * Wraps the CryptoAPI calls needed to DER-encode a structure. CryptEncodeObject is called once to
 * learn the size and again into a LocalAlloc buffer, and the bytes come back as a CRYPTOAPI_BLOB
 * whose contents BlobToByteArray copies into a managed array. SafeLocalAllocHandle ties LocalAlloc
 * memory to LocalFree until BlobEncodeObject detaches it, after which only the pointer in the blob
 * refers to that memory.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32.SafeHandles;

namespace CalneLia.Kernel.InteropServices.CryptoApi {
    /// <summary>
    /// Windows CryptoAPI (crypt32, kernel32) structures and calls used to encode PKCS attributes.
    /// </summary>
    public static class CAPI {
        public const uint LMEM_ZEROINIT = 0x0040;
        public const uint X509_ASN_ENCODING = 0x00000001;
        public const uint PKCS_7_ASN_ENCODING = 0x00010000;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct CRYPTOAPI_BLOB {
            public uint cbData;
            public IntPtr pbData;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct CRYPT_ALGORITHM_IDENTIFIER {
            /// <summary>
            /// CryptoAPI takes the object identifier as an ANSI string, so this field overrides the
            /// struct's Unicode char set.
            /// </summary>
            [MarshalAs(UnmanagedType.LPStr)]
            public string pszObjId;
            public CRYPTOAPI_BLOB Parameters;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct CRYPT_SEQUENCE_OF_ANY {
            /// <summary>
            /// cValue counts the CRYPTOAPI_BLOB entries stored at rgValue.
            /// </summary>
            public uint cValue;
            public IntPtr rgValue;
        }

        [SuppressUnmanagedCodeSecurity]
        public static class CAPISafe {
            [DllImport("kernel32.dll", SetLastError = true)]
            public static extern SafeLocalAllocHandle LocalAlloc(uint uFlags, IntPtr sizetdwBytes);

            [DllImport("kernel32.dll", SetLastError = true)]
            public static extern IntPtr LocalFree(IntPtr handle);

            [DllImport("crypt32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern bool CertGetCertificateContextProperty(IntPtr pCertContext, uint dwPropId, SafeLocalAllocHandle pvData, ref uint pcbData);

            [DllImport("crypt32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern bool CryptEncodeObject(uint dwCertEncodingType, IntPtr lpszStructType, IntPtr pvStructInfo, SafeLocalAllocHandle pbEncoded, ref uint pcbEncoded);
        }

        public static SafeLocalAllocHandle LocalAlloc(uint uFlags, IntPtr sizetdwBytes) {
            SafeLocalAllocHandle handle = CAPISafe.LocalAlloc(uFlags, sizetdwBytes);
            // Both zero and -1 count as invalid for this handle type, so either result becomes an
            // OutOfMemoryException instead of reaching the caller as a handle.
            if (handle == null || handle.IsInvalid)
                throw new OutOfMemoryException();
            return handle;
        }

        public static byte[] BlobToByteArray(CRYPTOAPI_BLOB blob) {
            // A zero length returns at once, so pbData is never read and may be null.
            if (blob.cbData == 0)
                return new byte[0];
            byte[] data = new byte[blob.cbData];
            Marshal.Copy(blob.pbData, data, 0, data.Length);
            return data;
        }
    }

    /// <summary>
    /// Memory obtained from LocalAlloc, released with LocalFree.
    /// </summary>
    public sealed class SafeLocalAllocHandle : SafeHandleZeroOrMinusOneIsInvalid {
        /// <summary>
        /// The marshaller uses this constructor when a P/Invoke returns this type. Passing true
        /// makes disposal or finalisation call ReleaseHandle.
        /// </summary>
        private SafeLocalAllocHandle() : base(true) { }

        public static SafeLocalAllocHandle InvalidHandle {
            // Returns a fresh zero handle on each call. Passed as pbEncoded, it makes
            // CryptEncodeObject only report the size it needs.
            get { return new SafeLocalAllocHandle(); }
        }

        protected override bool ReleaseHandle() {
            // LocalFree returns null on success, so a null result is reported as a successful
            // release.
            return CAPI.CAPISafe.LocalFree(handle) == IntPtr.Zero;
        }
    }

    public static class CryptoApiExt {
        /// <summary>
        /// Encodes the structure at pvStructInfo (of the CryptoAPI type lpszStructType) to DER; the blob's bytes
        /// live in LocalAlloc memory that is left to the process.
        /// </summary>
        public static CAPI.CRYPTOAPI_BLOB BlobEncodeObject(IntPtr lpszStructType, IntPtr pvStructInfo) {
            uint cbEncoded = 0;
            const uint encoding = CAPI.X509_ASN_ENCODING | CAPI.PKCS_7_ASN_ENCODING;
            // In this first pass there is no buffer, so cbEncoded only receives the size the
            // encoding needs.
            if (!CAPI.CAPISafe.CryptEncodeObject(encoding, lpszStructType, pvStructInfo, SafeLocalAllocHandle.InvalidHandle, ref cbEncoded))
                throw new CryptographicException(Marshal.GetLastWin32Error());
            SafeLocalAllocHandle encoded = CAPI.LocalAlloc(CAPI.LMEM_ZEROINIT, new IntPtr(cbEncoded));
            // The second pass writes into the zeroed buffer and may lower cbEncoded to the length
            // actually used, which is the length the blob records.
            if (!CAPI.CAPISafe.CryptEncodeObject(encoding, lpszStructType, pvStructInfo, encoded, ref cbEncoded))
                throw new CryptographicException(Marshal.GetLastWin32Error());
            IntPtr pbData = encoded.DangerousGetHandle();
            // Marking the handle invalid stops the SafeHandle from freeing the memory, so pbData
            // stays valid after encoded is collected.
            encoded.SetHandleAsInvalid();
            return new CAPI.CRYPTOAPI_BLOB { cbData = cbEncoded, pbData = pbData };
        }
    }

    public static class X509Utils {
        /// <summary>
        /// The certificate's native CERT_CONTEXT.
        /// </summary>
        public static IntPtr GetCertContext(X509Certificate2 certificate) {
            // Handle is the CERT_CONTEXT pointer owned by the certificate object, and it stays
            // valid only while that certificate is not disposed.
            return certificate.Handle;
        }
    }
}
