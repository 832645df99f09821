/*
 * Lazily creates one shared content-search web service client, with its endpoint read from the
 * connect settings file, and passes search XML to it through a call with fixed arguments.
 */
using System;
using System.Xml.Serialization;

using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Lorvator.Utility;

namespace Interact.WebServices
{
	public class ContentSearchWSManager
	{
		static Interact.WebServices.ContentSearch.LorvatorOnlineContent ws;
		public static Interact.WebServices.ContentSearch.LorvatorOnlineContent SearchWS
		{
			get
			{
				// The client is built on first access and then cached in the static field. A
				// missing MediaSearchURL throws on every access, because ws stays null.
				if (ws == null)
				{
					Interact.WebServices.ContentSearch.LorvatorOnlineContent client = new Interact.WebServices.ContentSearch.LorvatorOnlineContent();
					//Read Config file to get urls
					ConnectSettings cs = ConnectSettings.FromDefaultFile();
					if (String.IsNullOrEmpty(cs.MediaSearchURL))
					{
						throw new System.Exception("Missing MediaSearchURL setting from config file");
					}
					client.Url = cs.MediaSearchURL;
					ws = client;
				}
				return ws;
			}
		}

		public static Interact.WebServices.ContentSearch.SearchResultSerializeable Search(string searchXML)
		{
			return SearchWS.FindContentItems(searchXML, 80, true);
		}

	}

}
