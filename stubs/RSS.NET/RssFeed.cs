// A small replacement for RSS.NET (namespace Rss), which can't be had: only the members the news
// panel calls (WeldeLio News.cs). RssFeed.Read loads an RSS 0.91-2.0 feed (a file or URL) with System.Xml:
// its channels, their items, and each item's title, description and categories.
using System.Collections.ObjectModel;
using System.Xml;

namespace Rss
{
    public class RssFeed
    {
        private readonly RssChannelCollection channels = new RssChannelCollection();

        public RssChannelCollection Channels { get { return channels; } }

        /// <summary>Reads the feed at a file path or URL; an unreadable or malformed feed throws.</summary>
        public static RssFeed Read(string url)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(url);
            RssFeed feed = new RssFeed();
            foreach (XmlElement c in doc.DocumentElement.SelectNodes("channel"))
            {
                RssChannel channel = new RssChannel();
                foreach (XmlElement i in c.SelectNodes("item"))
                {
                    RssItem item = new RssItem(Text(i, "title"), Text(i, "description"));
                    foreach (XmlElement k in i.SelectNodes("category"))
                        item.Categories.Add(new RssCategory(k.InnerText.Trim()));
                    channel.Items.Add(item);
                }
                feed.channels.Add(channel);
            }
            return feed;
        }

        private static string Text(XmlElement parent, string name)
        {
            XmlNode n = parent.SelectSingleNode(name);
            return n == null ? null : n.InnerText;
        }
    }

    public class RssChannel
    {
        private readonly RssItemCollection items = new RssItemCollection();

        public RssItemCollection Items { get { return items; } }
    }

    public class RssItem
    {
        private readonly string title, description;
        private readonly RssCategoryCollection categories = new RssCategoryCollection();

        internal RssItem(string title, string description)
        {
            this.title = title;
            this.description = description;
        }

        public string Title { get { return title; } }

        public string Description { get { return description; } }

        public RssCategoryCollection Categories { get { return categories; } }
    }

    public class RssCategory
    {
        private readonly string name;

        internal RssCategory(string name) { this.name = name; }

        public string Name { get { return name; } }
    }

    public class RssChannelCollection : Collection<RssChannel> { }

    public class RssItemCollection : Collection<RssItem> { }

    public class RssCategoryCollection : Collection<RssCategory> { }
}
