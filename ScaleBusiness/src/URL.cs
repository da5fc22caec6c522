// URL.cs

using System;
using System.Text;

namespace ScaleBusiness
{
/// <summary>
/// Provide subroutines to encode and decode the url so that it is acceptable
/// for browsers.
/// </summary>
class URL
{
/// <summary>
/// These characters are percent-encoded even though they fall inside the 48–122 range that Encode
/// otherwise passes through.
/// </summary>
private static char[] Unsafe = {
	'$', '&', '+', ',', '/', ':', ';', '=', '?', '@',
	' ', '"', '<', '>', '#', '%', '{', '}', '|',
	'\\', '^', '~', '[', ']', '`' ,'\''
	};
	
/// <summary>
/// Each character below '0' (48), above 'z' (122) or listed in Unsafe becomes '%' plus its code in
/// lowercase hex. For example, a space becomes "%20" and '~' becomes "%7e".
/// </summary>
public static string Encode(string p)
	{
	StringBuilder A = new StringBuilder();
	foreach (char c in p)
		{
		bool Encoded = false;

		//special character control.
		if ( c < 48 || c > 122 )
			{
			A.Append("%" + ((Int32) c).ToString("x2"));
			Encoded = true;
			}
			else
			{
			foreach (char us in Unsafe )
				if ( us == c )
					{
					A.Append("%" + ((Int32) c).ToString("x2"));
					Encoded = true;
					break;
					}
			}

		if (!Encoded)
			A.Append(c);
		}
	return A.ToString();
	}

/// <summary>
/// Turns each '%' and the two characters after it, read as hex, back into one character, and copies
/// everything else unchanged.
/// </summary>
public static string DeCode(string p)
	{
	StringBuilder A = new StringBuilder();
	for ( Int32 I=0; I < p.Length; I++)
		{
		if (p[I] == '%')
			{
			Int32 X = System.Convert.ToInt32( p[I+1].ToString() + p[I+2].ToString(), 16);
			A.Append ( (char) X );
			I += 2;
			}
		else
			A.Append (p[I]);
		}
	
	return A.ToString();

	}
}
}
