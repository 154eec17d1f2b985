/*
 * Builds the encoded value of a signing-certificate-v2 attribute for a certificate, using native
 * CryptoApi encoding, and passes it to the Pkcs9AttributeObject base under a fixed object
 * identifier. EncodeAlgoIdent and EncodeCert each encode one element into a blob. Encode places
 * those two blobs side by side in unmanaged memory, encodes them as a sequence, and then wraps the
 * result twice more in one-element sequences. At every stage a managed struct is copied to native
 * memory, its address is passed to BlobEncodeObject, and the marshaled struct is destroyed only
 * after encoding has read it.
 */
using CalneLia.Kernel.InteropServices.CryptoApi;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;

namespace CalneLia.Security.Cryptography.Pkcs
{
    /// <summary>
    /// Represents a PKCS#9 signing-certificate-v2 object to be used in a PKCS#7 signed message.
    /// </summary>
    public class Pkcs9SigningCertificateV2 : Pkcs9AttributeObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Pkcs9SigningCertificateV2" /> class.
        /// </summary>
        /// <param name="certificate">Signing <see cref="X509Certificate2" /> to be used.</param>
        public Pkcs9SigningCertificateV2(X509Certificate2 certificate)
            : base("1.2.840.113549.1.9.16.2.47", Encode(certificate))
        {
        }

        /// <summary>
        /// Each of the three BlobEncodeObject results becomes the only element of the next stage,
        /// so the stages must run in this order.
        /// </summary>
        [SecuritySafeCritical]
        private static unsafe byte[] Encode(X509Certificate2 certificate)
        {
            // This is the size of one marshaled blob and serves as the array stride; at 16 bytes,
            // the array takes 32 bytes and the second entry starts at offset 16.
            int cbData = Marshal.SizeOf<CAPI.CRYPTOAPI_BLOB>();
            // The array order sets the element order in the sequence: the algorithm identifier
            // comes first and the certificate property second.
            var blobs = new[] { EncodeAlgoIdent("2.16.840.1.101.3.4.2.1"), EncodeCert(certificate) };
            var plainList = Marshal.AllocHGlobal(blobs.Length * cbData);

            for (int i = 0; i < blobs.Length; i++)
            {
                IntPtr pointer = plainList + (i * cbData);
                Marshal.StructureToPtr(blobs[i], pointer, fDeleteOld: false);
            }

            // cValue must equal the number of entries written to plainList, here two, or the
            // encoder reads the wrong number of blobs.
            var seqOfAny = new CAPI.CRYPT_SEQUENCE_OF_ANY
            {
                cValue = (uint)blobs.Length,
                rgValue = plainList
            };

            var seqOfAnyAlloc = CAPI.LocalAlloc(CAPI.LMEM_ZEROINIT, new IntPtr(Marshal.SizeOf<CAPI.CRYPT_SEQUENCE_OF_ANY>()));
            Marshal.StructureToPtr(seqOfAny, seqOfAnyAlloc.DangerousGetHandle(), fDeleteOld: false);

            // This encodes the two-element sequence. The same encoding type is used at each later
            // wrapping stage.
            var essCertIdV2 = CryptoApiExt.BlobEncodeObject(new IntPtr(34), seqOfAnyAlloc.DangerousGetHandle());

            for (int i = 0; i < blobs.Length; i++)
            {
                // These are the same offsets as in the write loop. The entries are destroyed only
                // after the encoder has read them.
                Marshal.DestroyStructure((IntPtr)((long)plainList + (i * cbData)), typeof(CAPI.CRYPTOAPI_BLOB));
            }

            // Now encode it twice - create an array with one entry
            var seqOfAny2Alloc = CAPI.LocalAlloc(CAPI.LMEM_ZEROINIT, new IntPtr(Marshal.SizeOf<CAPI.CRYPTOAPI_BLOB>()));
            // The first encoded blob is copied into native memory so that it can be the single
            // entry of the next sequence.
            Marshal.StructureToPtr(essCertIdV2, seqOfAny2Alloc.DangerousGetHandle(), fDeleteOld: false);

            var seqOfAny2 = new CAPI.CRYPT_SEQUENCE_OF_ANY
            {
                cValue = 1,
                rgValue = seqOfAny2Alloc.DangerousGetHandle()
            };

            var seqOfAny2Alloc2 = CAPI.LocalAlloc(CAPI.LMEM_ZEROINIT, new IntPtr(Marshal.SizeOf<CAPI.CRYPT_SEQUENCE_OF_ANY>()));
            Marshal.StructureToPtr(seqOfAny2, seqOfAny2Alloc2.DangerousGetHandle(), fDeleteOld: false);

            var essCertIdv22 = CryptoApiExt.BlobEncodeObject(new IntPtr(34), seqOfAny2Alloc2.DangerousGetHandle());

            // This is released only now, because the encoder had to read the entry first.
            Marshal.DestroyStructure(seqOfAny2Alloc.DangerousGetHandle(), typeof(CAPI.CRYPTOAPI_BLOB));
            seqOfAny2Alloc.Dispose();

            // Now encode it the final time - create an array with one entry
            var seqOfAny3Alloc = CAPI.LocalAlloc(CAPI.LMEM_ZEROINIT, new IntPtr(Marshal.SizeOf<CAPI.CRYPTOAPI_BLOB>()));
            Marshal.StructureToPtr(essCertIdv22, seqOfAny3Alloc.DangerousGetHandle(), fDeleteOld: false);

            var seqOfAny3 = new CAPI.CRYPT_SEQUENCE_OF_ANY
            {
                cValue = 1,
                rgValue = seqOfAny3Alloc.DangerousGetHandle()
            };

            var seqOfAny3Alloc2 = CAPI.LocalAlloc(CAPI.LMEM_ZEROINIT, new IntPtr(Marshal.SizeOf<CAPI.CRYPT_SEQUENCE_OF_ANY>()));
            Marshal.StructureToPtr(seqOfAny3, seqOfAny3Alloc2.DangerousGetHandle(), fDeleteOld: false);

            // This is the outermost encoding and the value the attribute carries.
            var essCertIdv23 = CryptoApiExt.BlobEncodeObject(new IntPtr(34), seqOfAny3Alloc2.DangerousGetHandle());

            Marshal.DestroyStructure(seqOfAny3Alloc.DangerousGetHandle(), typeof(CAPI.CRYPTOAPI_BLOB));
            seqOfAny3Alloc.Dispose();

            // Copies the final native bytes into a managed array for the base constructor.
            return CAPI.BlobToByteArray(essCertIdv23);
        }

        [SecuritySafeCritical]
        private static unsafe CAPI.CRYPTOAPI_BLOB EncodeAlgoIdent(string algoIdentifier)
        {
            // Only pszObjId is assigned, so the struct's other fields keep their default values.
            var algoAlloc = new CAPI.CRYPT_ALGORITHM_IDENTIFIER { pszObjId = algoIdentifier };

            var algoIdentAlloc = CAPI.LocalAlloc(CAPI.LMEM_ZEROINIT, new IntPtr(Marshal.SizeOf<CAPI.CRYPT_ALGORITHM_IDENTIFIER>()));
            Marshal.StructureToPtr(algoAlloc, algoIdentAlloc.DangerousGetHandle(), fDeleteOld: false);
            var algoIdent = CryptoApiExt.BlobEncodeObject(new IntPtr(74), algoIdentAlloc.DangerousGetHandle());
            // Runs after encoding has read the struct, and releases what StructureToPtr allocated
            // for its fields.
            Marshal.DestroyStructure(algoIdentAlloc.DangerousGetHandle(), typeof(CAPI.CRYPT_ALGORITHM_IDENTIFIER));
            algoIdentAlloc.Dispose();
            return algoIdent;
        }

        [SecuritySafeCritical]
        private static unsafe CAPI.CRYPTOAPI_BLOB EncodeCert(X509Certificate2 certificate)
        {
            uint cbSize = 0;
            SafeLocalAllocHandle hdl = SafeLocalAllocHandle.InvalidHandle;
            // This first call passes an invalid handle, so only the required byte count is written
            // to cbSize. Any failure is rethrown using the last Win32 error.
            if (!CAPI.CAPISafe.CertGetCertificateContextProperty(X509Utils.GetCertContext(certificate), 107u, hdl, ref cbSize))
                throw new CryptographicException(Marshal.GetLastWin32Error());
            hdl = CAPI.LocalAlloc(CAPI.LMEM_ZEROINIT, new IntPtr(cbSize));
            // The buffer is sized from the first call; this second call fills it.
            if (!CAPI.CAPISafe.CertGetCertificateContextProperty(X509Utils.GetCertContext(certificate), 107u, hdl, ref cbSize))
                throw new CryptographicException(Marshal.GetLastWin32Error());

            // The blob points into hdl's memory, so hdl has to stay alive until the encoding below
            // is done.
            var cert = new CAPI.CRYPTOAPI_BLOB { cbData = cbSize, pbData = hdl.DangerousGetHandle() };
            var certAlloc = CAPI.LocalAlloc(CAPI.LMEM_ZEROINIT, new IntPtr(Marshal.SizeOf<CAPI.CRYPTOAPI_BLOB>()));
            Marshal.StructureToPtr(cert, certAlloc.DangerousGetHandle(), fDeleteOld: false);
            var blob = CryptoApiExt.BlobEncodeObject(new IntPtr(25), certAlloc.DangerousGetHandle());
            Marshal.DestroyStructure(certAlloc.DangerousGetHandle(), typeof(CAPI.CRYPTOAPI_BLOB));
            certAlloc.Dispose();
            // Freed last, after the encoder has read the property bytes through the blob's
            // pointer.
            hdl.Dispose();
            return blob;
        }
    }
}
