// Plays the host: builds a document, runs both document actions on it and logs each image.
using Pageflex.Scripting;

var doc = new Document ();
doc.Add (new AreaTemplate { Name = "Photo", Width = Pt (200), Height = Pt (100) })
	.Add (new Image { Source = "art/photo.tif", Width = Pt (50), Height = Pt (50) });
doc.Add (new AreaTemplate { Name = "Exempt", Width = Pt (100), Height = Pt (100) })
	.Add (new Image { Source = "art/logo.tif", X = Pt (10), Y = Pt (20), Width = Pt (30), Height = Pt (60) });
Application.CurrentDocument = doc;

DocActionsFitImage.setImagesResize ();
Samples.UseHiResImagePaths ();

foreach (Image img in doc.Images)
	Application.Log (img.Source + " X=" + img.X.Points + " Y=" + img.Y.Points + " Width=" + img.Width.Points + " Height=" + img.Height.Points);

static Measurement Pt (double value) => new Measurement (value, Measurement.Units.Points);
