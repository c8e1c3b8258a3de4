/*
 * Builds a multipart/form-data request body as one string: each form parameter becomes its own
 * part, followed by a single file part whose bytes are read as Latin-1 text, and the body ends
 * with the closing boundary. A random boundary of six letters and digits is drawn again and again
 * until it does not occur in the file content. It is then handed back through the ref argument so
 * the caller can declare it in the request header. Both PrepareForm overloads follow the same
 * steps and differ only in whether the file is read from a caller's stream or opened from the path
 * in the file dictionary.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Bratavex.RemoteReporting
{
	internal static class Multipart
	{
		private static Random _rnd = new Random();
		private static char SmallRandomLetter()
		{
			return RandomLetter( 'a', 'z'+1 );
		}

		private static char CapitalRandomLetter()
		{
			return RandomLetter( 'A', 'Z'+1 );
		}

		/// <summary>
		/// Random.Next excludes its upper bound, which is why callers pass 'z'+1 and 'Z'+1 so the
		/// last letter can be drawn.
		/// </summary>
		private static char RandomLetter( int lowerBound, int upperBound )
		{
			var b = new byte[ 1 ];
			b[ 0 ] = (byte) _rnd.Next( lowerBound, upperBound );
			return Encoding.ASCII.GetChars( b )[ 0 ]; 
		}

		private static string Sequence( int length )
		{
			// The first character is always a letter: only a draw of 3 out of 0..3 gives
			// lowercase, so it is uppercase three times in four.
			var generated = new StringBuilder( ( _rnd.Next( 0, 4 ) > 2 ? SmallRandomLetter() : CapitalRandomLetter() ).ToString() );
			for( int i = 1; i < length; i++ )
			{
				// Draws 2 and 3 both reach the digit branch, so about half of the later characters
				// are digits.
				switch( _rnd.Next( 0, 4 ) )
				{
					case 0: {
						generated.Append( CapitalRandomLetter() );
					} break;
					case 1: {
						generated.Append( SmallRandomLetter() );
					} break;
					default: {
						generated.Append( _rnd.Next( 0, 10 ).ToString( CultureInfo.InvariantCulture ));
					} break;
				}
			}
			return generated.ToString();
		}

		private static string UniqueSequence( int length, string file )
		{
			// Empty or null content cannot hold any sequence, so the first one drawn is taken.
			if( !string.IsNullOrEmpty( file ))
			{
				string result;
				do
				{
					result = Sequence( length );
				} while( file.Contains( result ));
				return result;
			}
			return Sequence( length );
		}

		private static string MultipartFile( Dictionary<string, string> file, string content )
		{
			// The leading line break ends the boundary line that PrepareForm writes just before
			// this part.
			var multipart = new StringBuilder( "\r\nContent-Disposition: form-data;" );
			multipart.AppendFormat( " name=\"{0}\";", file[ "ParamName" ] );
			multipart.AppendFormat( " filename=\"{0}\"", Path.GetFileName( file[ "FileName" ] ));
			multipart.AppendLine();
			multipart.AppendFormat( "Content-Type: {0}", file[ "ContentType" ] );
			multipart.AppendLine();
			multipart.Append( "Content-Transfer-Encoding: binary" );
			multipart.AppendLine();
			multipart.AppendLine();
			multipart.AppendLine( content );
			return multipart.ToString();
		}

		/// <summary>
		/// Each parameter becomes a complete part with its own boundary line, and each value ends
		/// with a line break so the next boundary starts on a fresh line.
		/// </summary>
		private static string PostParameters( Dictionary<string, string> parameters, string boundary )
		{
			var builder = new StringBuilder();
			foreach( var param in parameters )
			{
				builder.AppendFormat( "--{0}", boundary );
				builder.AppendLine();
				builder.AppendFormat( "Content-Disposition: form-data; name=\"{0}\"", param.Key );
				builder.AppendLine();
				builder.AppendLine();
				builder.AppendLine( param.Value );
			}
			return builder.ToString();
		}

		public static string PrepareForm( Dictionary<string, string> parameters, Dictionary<string, string> file, Stream contentStream, ref string boundary )
		{
			string content = "";
			// Rewinds so the whole stream is read even if the caller has just written to it;
			// disposing the reader also closes the stream.
			contentStream.Position = 0;
			using( var sr = new StreamReader( contentStream, Encoding.GetEncoding( 28591 ) ))
			{
				content = sr.ReadToEnd();
			}
			boundary = UniqueSequence( 6, content );

			var multipart = new StringBuilder();
			multipart.Append( PostParameters( parameters, boundary ));
			multipart.AppendFormat( "--{0}", boundary );
			multipart.Append( MultipartFile( file, content ));
			multipart.AppendFormat( "--{0}--", boundary );
			return multipart.ToString();
		}

		public static string PrepareForm( Dictionary<string, string> parameters, Dictionary<string, string> file, ref string boundary )
		{
			string content = "";
			// Reads the file from disk byte for byte (Latin-1), then builds the same
			// layout as the stream overload.
			using( var sr = new StreamReader( file[ "FileName" ], Encoding.GetEncoding( 28591 ) ))
			{
				content = sr.ReadToEnd();
			}
			boundary = UniqueSequence( 6, content );

			var multipart = new StringBuilder();
			multipart.Append( PostParameters( parameters, boundary ));
			multipart.AppendFormat( "--{0}", boundary );
			multipart.Append( MultipartFile( file, content ));
			multipart.AppendFormat( "--{0}--", boundary );
			return multipart.ToString();
		}
	}
}
