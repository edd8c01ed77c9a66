using System;
using System.Text;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace Braneza
{
  /// <summary>Enables HTTPS on a socket.
  /// </summary>
  class SecureSocket : IDisposable
  {
    private const ushort SO_SECURE = 0x2001;
    private const ushort SO_SEC_SSL = 0x2004;
    private const int SO_STARTAUTH = 2; 
    private const int SS_STREAM = 8;
    private const int SslIoctlFamily = 0x00730000;
    private const long SslIoctlBase = 0x10730000;
    private const uint SVCID_FOREIGN_BLOB = 0x80000000;
    private const long CertHookIoctl = 0x90730008;
    private const long SecureFlagsIoctl = 0x90730002;

    private const int ClientContext = 0x00000001;
    private const int ClientSettings = 0x00000000;
    private const int SocketHandles = 0x00000002;
    private const int ServerContext = 0x00000003;
    private const int ServerSettings = 0x00000004;
    private const int ServerSocks = 0x00000005;
    private const int ServerSocketCount = 0x00000006;
    private const int SocketEnableFlags = 0x00000007;
    private const int SCH_CRED_MANUAL_CRED_VALIDATION = 0x00000008;
    private const int ServerHandles = 0x00000009;
    private const int ServerSocket = 0x0000000A;
    private const int SocketBuffer = 0x0000000B;
    private const int SocketOptionValue = 0x00000001;

    private const uint SSL_CERT_X509 = 1;
    private const uint SSL_CERT_FLAG_ISSUER_UNKNOWN = 0x0001;
    private const int SSL_ERR_OKAY = 0;
    private const int SSL_ERR_CERT_UNKNOWN = 5;

    #region Private data members
    public delegate int CertValidateDelegate(uint dwType, IntPtr pvArg, uint dwChainLen, IntPtr pCertChain, uint dwFlags);
    static IntPtr memoryHandle = IntPtr.Zero;
    static IntPtr callbackHandle;
    static CertValidateDelegate callbackDelegate;
    #endregion

    /// <summary>Constructor
    /// </summary>
    public SecureSocket(Socket socket, string certName)
    {
    }

    /// <summary>Enables HTTPS on a socket.
    /// </summary>
    /// <param name="socket">Socket which needs to provide HTTPS
    /// </param>
    /// <param name="certificateName">Name of the certificate to use; copied to the unmanaged heap.
    /// </param>
    public static void EnableSsl(Socket socket, string certificateName)
    {
      // This option has to be set before the certificate hook ioctl below is issued on the socket.
      socket.SetSocketOption(SocketOptionLevel.Socket, (SocketOptionName)SO_SECURE, SO_SEC_SSL);

      // Copy the HTTPS callback delegate to unmanaged space
      callbackDelegate = new CertValidateDelegate(ValidateCertificate);
      // The delegate is held in a static field so the collector cannot reclaim it while native
      // code may still call the pointer.
      callbackHandle = Marshal.GetFunctionPointerForDelegate(callbackDelegate);

      // Copy the name of the certificate to use to unmanaged memory
      memoryHandle = Marshal.AllocHGlobal(Encoding.ASCII.GetByteCount(certificateName) + 1);
      CopyCertificateName(memoryHandle, certificateName);

      // Eight bytes, the callback pointer then the name pointer, each as 32 bits; this layout
      // relies on 32-bit pointers, and ToInt32 throws on larger addresses.
      byte[] pid = new byte[8];
      byte[] intPIdCertNameBuff = BitConverter.GetBytes(callbackHandle.ToInt32());
      byte[] intPIdCertBuff = BitConverter.GetBytes(memoryHandle.ToInt32());
      Array.Copy(intPIdCertNameBuff, pid, intPIdCertNameBuff.Length);
      Array.Copy(intPIdCertBuff, 0, pid, intPIdCertNameBuff.Length, intPIdCertBuff.Length);

      //================== Do the call
      int err = socket.IOControl(unchecked((int)CertHookIoctl), pid, null);
    }

    /// <summary>Copies a certificate name to unmanaged memory.
    /// </summary>
    /// <param name="unmanagedData">unmanaged space pointer
    /// </param>
    /// <param name="certName">certificate name
    /// </param>
    private static void CopyCertificateName(IntPtr unmanagedData, string certName)
    {
      byte[] certNameBytes = Encoding.ASCII.GetBytes(certName);
      for (int i = 0; i < certNameBytes.Length; i += 1)
        Marshal.WriteByte(unmanagedData, i, certNameBytes[i]);
      // Terminating zero so native code can find where the ASCII name ends; characters outside
      // ASCII are written as '?'.
      Marshal.WriteByte(unmanagedData, certNameBytes.Length, 0);
    }

    ~SecureSocket()
    {
      FreeCertificateName();
    }

    public void Dispose()
    {
      // Finalization is suppressed first so the finalizer cannot release the shared buffer again
      // later.
      GC.SuppressFinalize(this);
      FreeCertificateName();
    }

    /// <summary>Frees unmanaged memory allocated in EnableSsl
    /// </summary>
    private void FreeCertificateName()
    {
      // The handle is static, so disposing any instance frees the name buffer last set by
      // EnableSsl for every socket; resetting to zero prevents a second free from the
      // finalizer.
      if (memoryHandle != IntPtr.Zero)
      {
        Marshal.FreeHGlobal(memoryHandle);
        memoryHandle = IntPtr.Zero;
      }
    }

    /// <summary>Callback to verify the certificate is acceptable. This is created in unmanaged memory and presented to the
    /// Windows CE Socket Security API. When a Windows CE secure socket encounters a certificate, this callback will be
    /// triggered to determine if the certificate is trustworthy.
    /// </summary>
    private static int ValidateCertificate(uint dwType,           // Certificate type
                                            IntPtr pvArg,           // Certificate arguments
                                            uint dwChainLen,        // Length of the certificate chain
                                            IntPtr pCertChain,      // Pointer to the certificate data
                                            uint dwFlags)           // Cert validation flags
    {
      // Only X.509 certificates are considered; any other type is refused.
      if (dwType != SSL_CERT_X509)
        return SSL_ERR_CERT_UNKNOWN;  // Unsupported certificate type

      // Rejected when the platform flags the issuer as unknown, the only flag it sets.
      if ((dwFlags & SSL_CERT_FLAG_ISSUER_UNKNOWN) != 0)
        return SSL_ERR_CERT_UNKNOWN;  // Issuer is not in the platform's trusted root store

      // The platform checks the chain only; the dates and the name, the one that EnableSsl
      // hands in as pvArg, are checked here. The chain is a BLOB: the byte count, then a pointer
      // to the bytes. A certificate that cannot be read is refused.
      try
      {
        byte[] certData = new byte[Marshal.ReadInt32(pCertChain)];
        Marshal.Copy(Marshal.ReadIntPtr(pCertChain, IntPtr.Size), certData, 0, certData.Length);
        X509Certificate2 certificate = new X509Certificate2(certData);
        if (DateTime.Now < certificate.NotBefore || DateTime.Now > certificate.NotAfter
            || !string.Equals(certificate.GetNameInfo(X509NameType.SimpleName, false), ReadCertificateName(pvArg), StringComparison.OrdinalIgnoreCase))
          return SSL_ERR_CERT_UNKNOWN;  // Expired, not yet valid, or issued to another name
      }
      catch (Exception)
      {
        return SSL_ERR_CERT_UNKNOWN;
      }

      return SSL_ERR_OKAY;  // The platform validated the certificate chain
    }

    /// <summary>Copies a certificate name from a Win32 memory buffer to managed code.
    /// </summary>
    /// <param name="unmanagedStorage">unmanaged space pointer
    /// </param>
    /// <returns></returns>
    private static string ReadCertificateName(IntPtr unmanagedStorage)
    {
      // Buffer of 64 bytes: a name of 64 or more bytes before its terminator runs past the end and
      // throws IndexOutOfRangeException.
      byte[] certNameByte = new byte[0x40];
      int check = 0;
      do
      {
        certNameByte[check] = Marshal.ReadByte(unmanagedStorage, check);
        check += 1;
      } while (certNameByte[check - 1] != 0);

      // Create a string from the byte array.
      string certName = Encoding.ASCII.GetString(certNameByte, 0, check - 1);

      return certName;
    }
  }
}
