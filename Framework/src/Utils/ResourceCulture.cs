/*
 * The culture that every part's localized strings are read in: the user's UI culture.
 */
using System.Globalization;

namespace ZenneVio.RenmeVex.Utils
{
	public class ResourceCulture
	{
		public CultureInfo CI
		{
			get { return CultureInfo.CurrentUICulture; }
		}
	}
}
