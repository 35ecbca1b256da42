// Stand-in for the host program's scripting API, which cannot be had here: a document tree held
// in memory, with only what the document actions call and what the host's part needs to build it.
using System.Collections.Generic;
using System.IO;

namespace Pageflex.Scripting
{
	public static class Application
	{
		public static Document CurrentDocument;

		public static void Log (string line)
		{
			System.Console.WriteLine (line);
		}
	}

	public class Element
	{
		readonly List<Element> children = new List<Element> ();

		public Element ParentElement { get; private set; }

		public bool Visible = true;

		public bool IsVisible => Visible && (ParentElement == null || ParentElement.IsVisible);

		public Element NextElementInTree
		{
			get
			{
				if (children.Count > 0)
					return children[0];
				for (Element e = this; e.ParentElement != null; e = e.ParentElement)
				{
					List<Element> siblings = e.ParentElement.children;
					int next = siblings.IndexOf (e) + 1;
					if (next < siblings.Count)
						return siblings[next];
				}
				return null;
			}
		}

		public T Add<T> (T child) where T : Element
		{
			child.ParentElement = this;
			children.Add (child);
			return child;
		}
	}

	public class Document : Element
	{
		public Image[] Images
		{
			get
			{
				var images = new List<Image> ();
				for (Element e = this; e != null; e = e.NextElementInTree)
					if (e is Image)
						images.Add ((Image)e);
				return images.ToArray ();
			}
		}
	}

	public class Shape : Element
	{
		public Measurement X, Y, Width, Height;
	}

	public class AreaTemplate : Shape
	{
		public string Name = "";
	}

	public class Image : Shape
	{
		public string Source = "";

		public bool ConstrainSelectionAndEditing;

		public string SourceResolved => Source == "" ? "" : Path.GetFullPath (Source);
	}

	public struct Measurement
	{
		public enum Units { Points }

		public readonly double Points;

		public Measurement (double value, Units units)
		{
			Points = value;
		}

		public static double operator / (Measurement a, Measurement b) => a.Points / b.Points;

		public static Measurement operator * (Measurement a, double b) => new Measurement (a.Points * b, Units.Points);

		public static Measurement operator * (double a, Measurement b) => b * a;

		public static Measurement operator / (Measurement a, double b) => new Measurement (a.Points / b, Units.Points);

		public static Measurement operator - (Measurement a, Measurement b) => new Measurement (a.Points - b.Points, Units.Points);
	}
}
