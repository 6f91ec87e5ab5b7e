/*
 * Checks how ImageTree.LoadAsync turns a case's ImageDetail rows into root categories, documents
 * and page nodes. Document types are grouped under their ParentShort, restricted types are hidden
 * from users without a DocTypeUser grant, and roles set the editing flags. Every test starts from
 * the same fixture and disposes of it with using. The last test covers looking up an image's case
 * number.
 */
using MiroZo.Server.Bankruptcy.Entities;
using MiroZo.Server.Bankruptcy.Imaging;

namespace MiroZo.Server.Bankruptcy.Tests;

public class ImageTreeTests
{
    /// <summary>
    /// The caller owns and disposes the returned database. PET and TAX share parent CRT, and TAX is
    /// restricted, with a grant only for "alice". MISC has no parent. Images 1 and 2 are pages of
    /// a.tif at offsets 2 and 1, and image 7's case number ends in spaces.
    /// </summary>
    private static StandInDatabase CaseWithImages()
    {
        var db = new StandInDatabase();
        var day = new DateTime(2024, 3, 1);
        db.Seed(
            new DocConstant { DocShort = "PET", DocLong = "Petition", ParentShort = "CRT" },
            new DocConstant { DocShort = "TAX", DocLong = "Tax Return", ParentShort = "CRT", RestrictAccess = 1 },
            new DocConstant { DocShort = "MISC" },
            new DocTypeUser { DocType = "TAX", UserName = "alice" },
            new ImageDetail { Idimageid = 1, IdCaseNum = "24-1", IdDocType = "PET", IdImageFile = "a.tif", IdOffset = 2, IdDescrip = "Petition", IdDate = day, IdUser = "ann" },
            new ImageDetail { Idimageid = 2, IdCaseNum = "24-1", IdDocType = "PET", IdImageFile = "a.tif", IdOffset = 1, IdDescrip = "Petition", IdDate = day, IdUser = "ann" },
            new ImageDetail { Idimageid = 3, IdCaseNum = "24-1", IdDocType = "PET", IdImageFile = "b.pdf", IdType = 1, IdDescrip = "Amended", IdDate = day.AddDays(1), IdUser = "ann" },
            new ImageDetail { Idimageid = 4, IdCaseNum = "24-1", IdDocType = "TAX", IdImageFile = "t.pdf", IdType = 1, IdDescrip = "2023", IdDate = day.AddDays(2), IdUser = "tom" },
            new ImageDetail { Idimageid = 5, IdCaseNum = "24-1", IdDocType = "MISC", IdImageFile = "m.tif", IdDate = day, IdUser = "ann" },
            new ImageDetail { Idimageid = 6, IdCaseNum = "24-2", IdDocType = "PET", IdImageFile = "c.tif", IdDate = day, IdUser = "ann" },
            new ImageDetail { Idimageid = 7, IdCaseNum = "24-3  ", IdDocType = "PET", IdImageFile = "d.tif", IdDate = day, IdUser = "ann" });
        return db;
    }

    [Fact]
    public async Task LoadAsyncGroupsTheCaseImagesIntoCategoriesDocumentsAndPages()
    {
        using var db = CaseWithImages();
        using var context = db.NewContext();

        // "Alice" still sees the TAX images granted to "alice", so the grant match ignores letter
        // case here.
        var tree = await ImageTree.LoadAsync(context, "24-1", userName: "Alice", roles: ["edit index"]);

        // The a.tif pages come in offset order: image 2 (offset 1) before image 1 (offset 2).
        Assert.Equal([5, 2, 1, 3, 4], tree.Stack.Select(i => i.ImageId));
        // MISC has no ParentShort, so it becomes its own root labelled by its DocShort. CRT
        // gathers PET and TAX.
        Assert.Equal(["MISC", "CRT"], tree.Roots.Select(n => n.Label));
        // Image 5 has no IdDescrip and is shown with the placeholder label.
        Assert.Equal("(no description)", Assert.Single(tree.Roots[0].Children).Label);
        var category = tree.Roots[1];
        Assert.Equal(["Petition", "Tax Return"], category.Children.Select(n => n.Label));
        var pages = category.Children[0].Children;
        // Images 1 and 2 share a file and description, so they make one node with two Items. The
        // PDF is a node of its own, and each node's extension is taken from its file name.
        Assert.Equal([("Petition", 2, ".tif"), ("Amended", 1, ".pdf")], pages.Select(p => (p.Label, p.Items.Count, p.FileExtension)));
        Assert.Same(pages[0], tree.FindByImageId(1));
        // "tom" indexed image 4, the latest dated image. The "edit index" role makes the tree
        // editable but gives no delete rights.
        Assert.Equal(("tom", true, false, false), (tree.LastIndexedBy, tree.Editable, tree.Deletable, tree.DeleteAll));
    }

    [Fact]
    public async Task RestrictedDocumentTypesShowOnlyToTheirGrantees()
    {
        using var db = CaseWithImages();
        using var context = db.NewContext();

        // bob has no grant for TAX and no roles.
        var tree = await ImageTree.LoadAsync(context, "24-1", userName: "bob");

        Assert.DoesNotContain(tree.Stack, i => i.DocType == "TAX");
        Assert.Equal(["Petition"], tree.Roots[1].Children.Select(n => n.Label));
        Assert.False(tree.Editable);
    }

    [Fact]
    public async Task ACaseWithNoImagesGetsTheEmptyNode()
    {
        using var db = CaseWithImages();
        using var context = db.NewContext();

        // No image names case 24-9, so the roots hold a single Empty node.
        var tree = await ImageTree.LoadAsync(context, "24-9");

        Assert.False(tree.HasImages);
        Assert.Equal((ImageTreeNodeKind.Empty, ImageTree.NoImagesLabel), (Assert.Single(tree.Roots).Kind, tree.Roots[0].Label));
    }

    [Fact]
    public async Task GetCaseNumberForImageAsyncTrimsTheCaseNumber()
    {
        using var db = CaseWithImages();
        using var context = db.NewContext();

        // Image 7 is stored as "24-3  " and comes back trimmed. An unknown image id gives null
        // rather than throwing.
        Assert.Equal("24-3", await ImageTree.GetCaseNumberForImageAsync(context, 7));
        Assert.Null(await ImageTree.GetCaseNumberForImageAsync(context, 99));
    }
}
