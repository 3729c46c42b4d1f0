/*
 * Declares three functions from the Windows CNG key storage library, ncrypt.dll, and wraps
 * provider and key handles in SafeHandle classes that free them through NCryptFreeObject. The
 * signatures chain: OpenStorageProvider yields a provider handle, ImportKey needs that handle to
 * yield a key handle, and Encrypt needs the key handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

using Microsoft.Win32.SafeHandles;

internal static class NCryptNative
{
	[DllImport( "ncrypt.dll", EntryPoint = "NCryptFreeObject" )]
	public static extern uint FreeObject( nint handle );

	[DllImport( "ncrypt.dll", EntryPoint = "NCryptEncrypt" )]
	public static extern uint Encrypt( SafeKeyHandle key,
		[MarshalAs( UnmanagedType.LPArray )] byte[] input, int inputLength,
		nint paddingInfo,
		[MarshalAs( UnmanagedType.LPArray )] byte[] output, int outputLength,
		out int Size, int Count );

	[DllImport( "ncrypt.dll", EntryPoint = "NCryptImportKey", CharSet = CharSet.Unicode )]
	public static extern uint ImportKey( SafeProviderHandle provider, nint importKey,
		string blobType, nint parameterList, out SafeKeyHandle key,
		[MarshalAs( UnmanagedType.LPArray )] byte[] data, int Size, uint Count );

	[DllImport( "ncrypt.dll", EntryPoint = "NCryptOpenStorageProvider", CharSet = CharSet.Unicode )]
	public static extern uint OpenStorageProvider( out SafeProviderHandle provider,
		string providerName, uint flags );

	/// <summary>
	/// Any nonzero status throws, with the status in decimal text as the message; for example, a
	/// status of 5 gives the message "5".
	/// </summary>
	public static void ThrowIfFailed( uint status )
	{
		if ( status != 0u )
		{
			throw new InvalidOperationException( status.ToString() );
		}
	}

	[SecurityCritical]
	public sealed class SafeKeyHandle : SafeHandleZeroOrMinusOneIsInvalid
	{
		public SafeKeyHandle()
			: base( true )
		{
		}

		/// <summary>
		/// Only zero counts as invalid here, so a handle of -1, which the base class would reject,
		/// is treated as valid and released.
		/// </summary>
		public override bool IsInvalid
		{
			get
			{
				return handle == IntPtr.Zero;
			}
		}

		/// <summary>
		/// Reports success only when FreeObject returns 0.
		/// </summary>
		protected override bool ReleaseHandle()
		{
			return FreeObject( handle ) == 0u;
		}
	}

	[SecurityCritical]
	public sealed class SafeProviderHandle : SafeHandleZeroOrMinusOneIsInvalid
	{
		public SafeProviderHandle()
			: base( true )
		{
		}

		public override bool IsInvalid
		{
			get
			{
				return handle == IntPtr.Zero;
			}
		}

		protected override bool ReleaseHandle()
		{
			return FreeObject( handle ) == 0u;
		}
	}

	public struct CryptoKeyBlob
	{
		public uint Flags;
		public int Magic;
		public int Version;
		public int KeyLength;
		public int DataLength;
		public int ExtraLength;
	}
}
