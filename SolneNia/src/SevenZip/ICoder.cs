/*
 * Interfaces for a stream-to-stream coder that takes a progress callback, and for applying its
 * properties from raw bytes or keyed values and writing them to a stream.
 */
using System.IO;
using System;
namespace SevenZip
{
	public interface ICoder
	{
		void Code(Stream inStream, Stream outStream,
			Int64 inSize, Int64 outSize, ICodeProgress progress);
	};


	public interface ISetDecoderProperties 
	{
		void SetDecoderProperties(byte[] properties);
	}

	public interface ISetCoderProperties
	{
		void SetCoderProperties(CoderPropID[] propIDs, object[] properties);
	};

	public interface IWriteCoderProperties
	{
		void WriteCoderProperties(System.IO.Stream outStream);
	}
}
