/*
 * Turns an FTP path given relative to a current directory into an absolute virtual path with '/'
 * separators. It joins the two strings and splits them on '/'. It then drops doubled slashes and
 * resolves '..' against the previous segment without ever climbing above the root, and joins the
 * segments again.
 */
#region Using declarations
using System;
using System.Collections;
#endregion

namespace Ralvero.Core.Net.FtpServer
{
	/// <summary>
	/// Resolves real path.
	/// </summary>
	public class FileSystemHelper 
	{
		/// <summary>
		/// Resolves the virtual path to an absolute path based on the specified root 
		/// and current directory virtual path.
		/// </summary>
		/// <param name="basePath">Current directory path</param>
		/// <param name="path">Path to resolve</param>
		/// <returns>Path or null if the path is null or empty</returns>
		public static string ResolvePath(string basePath, string path) 
		{
			// Null or empty path is invalid
			if (path == null || path.Trim() == "")
				return null;

			string realPath;
			
			// Get the real path
			if (path[0] == '/') 
			{
				realPath = path;
			} 
			else 
			{
				realPath = basePath;
				// Adds a separator only when basePath lacks one, so '/a' and '/a/' both give
				// '/a/x' for 'x'.
				if (!realPath.EndsWith("/")) realPath += "/";
				realPath += path;
			}

			// Split up the path
			ArrayList parts = new ArrayList(realPath.Split('/'));
			// Worked example: basePath '/a/b' and path '../c' give '/a/b/../c', split into '',
			// 'a', 'b', '..', 'c'. The '..' removes itself and 'b', leaving '', 'a', 'c', which
			// joins to '/a/c'.
			for (int i = 0; i < parts.Count; i++) 
			{ 
				// An empty entry at either end comes from a leading or trailing slash and is kept
				// so the join restores it; an inner one comes from '//' and is dropped.
				if ((string) parts[i] == "") 
				{ 
					// Ignore the root slash
					if (i == 0 || i == parts.Count - 1) 
						continue;

					// Remove extraneous slashes
					parts.RemoveAt(i);
					// Stepping back re-examines the element that shifted into slot i.
					i--;
				} 
				else if ((string) parts[i] == "..") 
				{ 
					// Remove ".."
					if (i < 2) 
					{
						// Path starts with .. or /..
						parts.RemoveAt(i);
						// At index 0 or 1 there is no real parent to drop, so '/..' stays at the
						// root; when only the leading empty entry is left, the final branch
						// returns '/'.
						i--;
					} 
					else 
					{
						parts.RemoveRange(i - 1, 2);
						// Two entries before and at i were removed, so after the loop's i++ the
						// scan resumes at the entry that followed them.
						i -= 2;
					}
				} 
				else if (i < parts.Count - 1) 
				{
					if ((((string) parts[i]).EndsWith("\\"))) 
					{
						int count = 0;
						for (int j = ((string) parts[i]).Length - 1; j >= 0 && ((string) parts[i])[j] == '\\'; j--) count++;

						if (((count % 2) != 0)) 
						{ 
							// Odd number of backslashes
							parts[i] = (string) parts[i] + "/" + (string) parts[i + 1];
							i++;
						}
					}
				}
			}

			// Custom join
			if ((parts.Count > 1))
				return (string.Join("/", ((string[]) parts.ToArray(typeof(string)))));
			else 
				// Path only contained /..
				return "/";
		}
	}
}
