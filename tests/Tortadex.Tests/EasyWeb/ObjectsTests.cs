using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Centaur.Client.Qx;
using EasyWeb.Client;
using EasyWeb.Client.EwImages;
using EasyWeb.Client.EwObjects;
using EasyWeb.Interfaces;
using EasyWeb.Shared.EwImages;
using Tortadex.Tests.Server;
using Tortadex.Tests.Tortadex;
using Xunit;

namespace Tortadex.Tests.EasyWeb
{
	/// <summary>
	/// The EasyWeb objects of the client (005) as its gallery, object editors, custom user actions,
	/// relation grids and Hyperion data sources use them, against the server stand-in's seeded project.
	/// </summary>
	[Collection("application")]
	public class ObjectsTests : IClassFixture<ServerFixture>
	{
		private static readonly Guid Welcome = new Guid("a1f0c6d2-7e41-4b8e-9a0e-000000000002");
		private static readonly Guid Footer = new Guid("a1f0c6d2-7e41-4b8e-9a0e-000000000003");
		private static readonly Guid WelcomePicture = new Guid("e4b3c9f5-2a17-4d6e-8f3a-000000000001");

		private readonly ServerFixture _Server;

		public ObjectsTests(ApplicationFixture application, ServerFixture server)
		{
			_Server = server;
			_Server.ConnectApplication("admin", "tortadex");
		}

		private static string WelcomeId
		{
			get { return EwObjectIdentifier.GetEwItemObjectIdentifier(Welcome); }
		}

		/// <summary>
		/// Runs the call and answers the first modal window it opens with the result given; returns
		/// the texts of that window (null when none opened).
		/// </summary>
		private static string Answer(DialogResult aResult, Action aCall)
		{
			string texts = null;
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form box = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
				if (box == null)
					return;
				timer.Stop();
				texts = string.Join("\n", AllTexts(box));
				box.DialogResult = aResult;
			};
			timer.Start();
			try
			{
				aCall();
			}
			finally
			{
				timer.Dispose();
			}
			return texts;
		}

		private static IEnumerable<string> AllTexts(Control aControl)
		{
			yield return aControl.Text;
			foreach (Control child in aControl.Controls)
				foreach (string text in AllTexts(child))
					yield return text;
		}

		[Fact]
		public void GalleryImagesAreListedWithSizeTextedReorderedAndDeleted()
		{
			// As the images editor does: its service, the gallery of the page, the file infos of the list.
			EwImagesService service = EwImagesHelper.CreateImagesService();
			var page = new EwObjectIdentifier(WelcomeId);
			EwSysImageData seeded = service.GetImages(page).Single();
			Assert.Equal(WelcomePicture, seeded.Id);
			Assert.True(service.GetImagesFileInfo(new[] { seeded.Id }).Single().Size > 0);

			// A picture too large for the project is fitted into the limit and sent as JPEG in
			// parts, as the editor's upload does, at the start of the gallery.
			byte[] jpeg;
			using (var large = new Bitmap(4096, 100))
			{
				var random = new Random(14);
				for (int x = 0; x < large.Width; x++)
					for (int y = 0; y < large.Height; y++)
						large.SetPixel(x, y, Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
				using (Image resized = ImageUtils.ResizeImage(large, Constants.OriginalImageSizeMantinel, SizeImageRecalcType.SizeClipping, true))
				using (var stream = new MemoryStream())
				{
					ImageUtils.SaveImageAsJpegToStream(resized, stream, 100, false);
					jpeg = stream.ToArray();
				}
			}
			Guid added = service.CreateImage(page, "wide");
			for (int offset = 0; offset < jpeg.Length; offset += 8192)
				service.UploadImage(added, offset, jpeg.Skip(offset).Take(8192).ToArray(), offset + 8192 >= jpeg.Length, 0);
			Assert.Equal(new[] { added, WelcomePicture }, service.GetImages(page).Select(i => i.Id).ToArray());
			Assert.Equal(jpeg.Length, service.GetImagesFileInfo(new[] { added }).Single().Size);
			Guid? format;
			using (Image stored = Image.FromStream(new MemoryStream(service.DownloadImage(out format, added, 0, int.MaxValue))))
				Assert.Equal(new Size(2048, 50), stored.Size);
			// Turned by the editor's rotate button (its tag names the transformation).
			service.TransformImages(new[] { added }, "r90");
			using (Image turned = Image.FromStream(new MemoryStream(service.DownloadImage(out format, added, 0, int.MaxValue))))
				Assert.Equal(new Size(50, 2048), turned.Size);

			// The texts as the properties dialog saves them: the file name, a default and language texts.
			service.SetImageTexts(added, new Dictionary<string, string> { { "FileName", "wide picture" }, { "Title_default", "Wide" }, { "Title_en", "Wide" }, { "Title_cs", "Široký" } });
			Dictionary<string, string> texts = service.GetImageTexts(added);
			Assert.Equal("Široký", texts["Title_cs"]);
			Assert.Equal("wide picture", service.GetImages(page).First().FileName);

			// Moved to the end, as the editor saves the whole order.
			service.SetOrder(page, new[] { WelcomePicture, added });
			Assert.Equal(new[] { WelcomePicture, added }, service.GetImages(page).Select(i => i.Id).ToArray());

			service.DeleteImages(page, new[] { added });
			Assert.Equal(new[] { WelcomePicture }, service.GetImages(page).Select(i => i.Id).ToArray());
		}

		[Fact]
		public void ObjectDataFilesAreUploadedAndDownloaded()
		{
			// Files over 16 KB (in memory, or a local file not loaded) are sent ahead in fragments,
			// a small one with the upload itself.
			byte[] large = Enumerable.Range(0, 40000).Select(i => (byte)(i * 7)).ToArray();
			var attachment = new NamedDataFile("attachment", large, "application/octet-stream");
			string path = Path.GetTempFileName();
			byte[] other = large.Select(b => (byte)~b).ToArray();
			File.WriteAllBytes(path, other);
			var local = NamedDataFile.FromFileWithoutLoading("local", path);
			EwObjectsManager.ObjectUploadData(WelcomeId, new[] { attachment, local, new NamedDataFile("note", "A note", "text/plain") });
			File.Delete(path);
			// The caller's files keep their data; only the copies sent are emptied.
			Assert.Same(large, attachment.RawData);

			NamedDataFile[] files = EwObjectsManager.ObjectDownloadData(WelcomeId, new[] { "attachment", "local", "note" });
			Assert.Equal(large, files.Single(f => f.DataName == "attachment").RawData);
			Assert.Equal(other, files.Single(f => f.DataName == "local").RawData);
			Assert.Equal("text/plain", files.Single(f => f.DataName == "note").Mime);

			EwObjectsManager.ObjectDeleteData(WelcomeId, new[] { "note" });
			Assert.False(EwObjectsManager.ObjectDataExists(WelcomeId, "note"));
			Assert.True(EwObjectsManager.ObjectDataExists(WelcomeId, "attachment"));
		}

		[Fact]
		public void CustomUserActionIsListedAndRunWhenConfirmed()
		{
			Assert.Equal(new[] { "ew_object_report", "ew_object_republish" }, EwObjectsManager.GetCustomUserActions("ewi", null, null).Select(a => a.Identifier).ToArray());
			Assert.Empty(EwObjectsManager.GetCustomUserActions("img", null, null));

			// The web script action asks first: declined, nothing runs; confirmed, the server runs it.
			string log = Path.Combine(_Server.DataPath, "files", "web", "log", "easyweb.log");
			Func<bool> ran = () => File.Exists(log) && File.ReadAllText(log).Contains("custom action ew_object_republish (web script republish");
			string question = Answer(DialogResult.No, () => EwObjectsManager.ExecuteCustomUserAction("ew_object_republish", new[] { WelcomeId }));
			Assert.NotNull(question);
			Assert.False(ran());
			Answer(DialogResult.Yes, () => EwObjectsManager.ExecuteCustomUserAction("ew_object_republish", new[] { WelcomeId }));
			Assert.True(ran());
		}

		private static DataRow[] Relations(string aParentId)
		{
			var query = new QxQuery(ModuleIndex.GetQxModule(), "EwSysObjectRelationBaseView");
			query.Params["ParentObjectId"] = aParentId;
			var table = new DataTable();
			table.Load(query.ExecuteReader());
			return table.Select();
		}

		[Fact]
		public void ObjectRelationIsAddedAndDeleted()
		{
			var footer = new EwObjectIdentifier(EwObjectIdentifier.GetEwItemObjectIdentifier(Footer));
			int[] added = EwObjectsRelationHelper.AddRelatedItems(new[] { WelcomeId }, new[] { footer }, "see_also");
			int id = added.Single();
			Assert.Contains(Relations(WelcomeId), r => Convert.ToInt32(r["Id"]) == id && (string)r["RelationTypeIdentifier"] == "see_also");
			// The same relation again adds nothing.
			Assert.Empty(EwObjectsRelationHelper.AddRelatedItems(new[] { WelcomeId }, new[] { footer }, "see_also"));

			// An object is not related to itself, and the user is told which.
			string refused = Answer(DialogResult.OK, () => Assert.Empty(EwObjectsRelationHelper.AddRelatedItems(new[] { WelcomeId }, new[] { new EwObjectIdentifier(WelcomeId) }, "see_also")));
			Assert.Contains(WelcomeId, refused);

			// Deleted once the user confirms the question.
			bool removed = false;
			Answer(DialogResult.OK, () => removed = EwObjectsRelationHelper.RemoveRelatedItems(new[] { id }));
			Assert.True(removed);
			Assert.DoesNotContain(Relations(WelcomeId), r => Convert.ToInt32(r["Id"]) == id);
		}

		[Fact]
		public void CachedDataSourceRunsItsQuery()
		{
			// The module's Hyperion init class registers its data sources when the program loads it;
			// the field editor "EasyWeb.WebUserRole" reads the roles so.
			global::EasyWeb.Client.Hyper.HyperionPlugin.PluginInitialize();
			DataTable roles = global::Hyperion.WinFormsCross.HyperDataCrossHelper.GetDataFromSingletonDataSourceToDataTable("ew_system:EwSysWebUserRoleSelectData", null, false);
			Assert.Equal(new[] { "editor", "member", "partner" }, roles.Select().Select(r => (string)r["Role"]).ToArray());
			Assert.Same(roles, global::Hyperion.WinFormsCross.HyperDataCrossHelper.GetDataFromSingletonDataSourceToDataTable("ew_system:EwSysWebUserRoleSelectData", null, false));
		}
	}
}
