/*
 * Declares a plain TabItem subtype that adds no behavior beyond its base.
 */
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
 


namespace NGStartTabContent
{
	public class NGCustomTabPage:TabItem
	{

		public NGCustomTabPage():base()
		{
		}

	}

}
