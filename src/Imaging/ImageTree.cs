using Microsoft.EntityFrameworkCore;
using MiroZo.Server.Bankruptcy.Entities;
using MiroZo.Server.Bankruptcy.Security;

namespace MiroZo.Server.Bankruptcy.Imaging
{
	// The case level image stack, built from a two-stage query: the per-image rows
	// (joined with the document-type constants), then the document-type/user grant
	// rows that drive the restricted access check.
	public class ImageTree
	{
		// Message the viewer shows when the case has no indexed images.
		public const string NoImagesLabel = "No images indexed";

		// Label the viewer shows when an indexed image has no description.
		public const string NoDescriptionLabel = "(no description)";

		private readonly List<ImageItem> _stack = new List<ImageItem> ();
		private readonly List<ImageTreeNode> _roots = new List<ImageTreeNode> ();
		/// <summary>
		/// One entry per visible image id, pointing to the page node that holds it.
		/// </summary>
		private readonly Dictionary<int, ImageTreeNode> _nodesByImageId = new Dictionary<int, ImageTreeNode> ();

		// The case number the tree was loaded for.
		public string CaseNumber { get; private set; } = string.Empty;

		// The user the checks are run against.
		public string UserName { get; private set; } = string.Empty;

		// The user who indexed the most recent image.
		public string LastIndexedBy { get; private set; } = string.Empty;

		private ImageTree ()
		{
		}

		public string? ClaimNumber { get; private set; }

		// Category and document nodes, in stack order.
		public IReadOnlyList<ImageTreeNode> Roots => _roots;

		// Every visible image on the case, sorted by parent type, document type, claim
		// number, earliest index date, description, file name, then offset. The index into
		// this list is what stack navigation keys off.
		public IReadOnlyList<ImageItem> Stack => _stack;

		// True when the case has something to show.
		public bool HasImages => _stack.Count > 0;

		// The user may edit the index.
		public bool Editable { get; private set; }

		// The user may delete the selected image.
		public bool Deletable { get; private set; }

		// The user may delete all images.
		public bool DeleteAll { get; private set; }

		// Date of the most recent indexing.
		public DateTime? LastIndexedDate { get; private set; }

		// "by - date".
		public string LastIndexed =>
			LastIndexedBy.Length > 0 || LastIndexedDate.HasValue ? $"{LastIndexedBy} - {LastIndexedDate:g}" : string.Empty;

		// The item at one stack position, or null outside the stack.
		public ImageItem? GetItem (int stackIndex)
		{
			// Out-of-range positions, including negative ones, return null instead of throwing.
			if (stackIndex < 0 || stackIndex >= _stack.Count)
			{
				return null;
			}

			return _stack [stackIndex];
		}

		// Finds the page node an image belongs to.
		public ImageTreeNode? FindByImageId (int imageId)
		{
			return _nodesByImageId.GetValueOrDefault (imageId);
		}

		// The case a single image row belongs to, trimmed.
		public static async Task<string?> GetCaseNumberForImageAsync (
			BankruptcyContext context,
			int imageId,
			CancellationToken cancellationToken = default)
		{
			ArgumentNullException.ThrowIfNull (context);

			// Null when no row has this id; otherwise the case number without its trailing blanks.
			return (await context.ImageDetails
				.AsNoTracking ()
				.Where (d => d.Idimageid == imageId)
				.Select (d => d.IdCaseNum)
				.FirstOrDefaultAsync (cancellationToken))
				?.TrimEnd ();
		}

		// The two stages: the per-image query over idCaseNum (and idClaimNum when given),
		// then the document-type/user grant rows that restrict what a user may see.
		public static async Task<ImageTree> LoadAsync (
			BankruptcyContext context,
			string caseNumber,
			string? claimNumber = null,
			string? userName = null,
			IEnumerable<string>? roles = null,
			CancellationToken cancellationToken = default)
		{
			ArgumentNullException.ThrowIfNull (context);
			ArgumentException.ThrowIfNullOrEmpty (caseNumber);

			// With no roles given the set is empty, and every right below is false.
			HashSet<string> granted = roles?.ToHashSet (StringComparer.OrdinalIgnoreCase) ?? new HashSet<string> ();

			ImageTree tree = new ImageTree
			{
				CaseNumber = caseNumber,
				ClaimNumber = claimNumber,
				UserName = userName ?? string.Empty,
				Editable = granted.Contains (ImageSecurityRole.EditIndex),
				Deletable = granted.Contains (ImageSecurityRole.DeleteImage),
				DeleteAll = granted.Contains (ImageSecurityRole.DeleteAllImages),
			};

			// tblimageDetail.idCaseNum = @caseNumber, idClaimNum = @claimNumber; docTypes
			// left joined for the document name, parent type and access flags.
			IQueryable<ImageDetail> detailQuery = context.ImageDetails
				.AsNoTracking ()
				.Where (d => d.IdCaseNum == caseNumber);

			// A null or empty claim number loads every image on the case.
			if (!string.IsNullOrEmpty (claimNumber))
			{
				detailQuery = detailQuery.Where (d => d.IdClaimNum == claimNumber);
			}

			// A left join, so images whose document type has no constant row are still loaded,
			// with a null DocType.
			List<Row> rows = await detailQuery
				.GroupJoin (
					context.DocConstants.AsNoTracking (),
					detail => detail.IdDocType,
					doc => doc.DocShort,
					(detail, docTypes) => new { detail, docTypes })
				.SelectMany (
					joined => joined.docTypes.DefaultIfEmpty (),
					(joined, doc) => new Row { Detail = joined.detail, DocType = doc })
				.ToListAsync (cancellationToken);

			if (rows.Count == 0)
			{
				// A case with no images at all still gets one root node, so the viewer always has
				// something to render.
				tree.BuildEmpty ();

				return tree;
			}

			// Taken over every loaded row before the visibility filter, so the last indexer can
			// belong to an image this user cannot see.
			ImageDetail latest = rows.MaxBy (r => r.Detail.IdDate)!.Detail;

			tree.LastIndexedBy = Clean (latest.IdUser);
			tree.LastIndexedDate = latest.IdDate;

			Dictionary<string, HashSet<string>> grants = await LoadGrantsAsync (context, cancellationToken);

			// The rows the user may see, grouped per image file and ordered; each group's
			// pages are added to the stack by offset.
			IOrderedEnumerable<IGrouping<GroupKey, Row>> groups = rows
				.Where (r => IsVisibleTo (r, grants, tree.UserName))
				.GroupBy (r => new GroupKey (
					ParentType: Clean (r.DocType?.ParentShort),
					DocType: Clean (r.Detail.IdDocType),
					ClaimNumber: Clean (r.Detail.IdClaimNum),
					Description: Clean (r.Detail.IdDescrip),
					FileName: Clean (r.Detail.IdImageFile)), GroupKey.Comparer)
				.OrderBy (g => g.Key.ParentType, StringComparer.OrdinalIgnoreCase)
				.ThenBy (g => g.Key.DocType, StringComparer.OrdinalIgnoreCase)
				.ThenBy (g => g.Key.ClaimNumber, StringComparer.OrdinalIgnoreCase)
				.ThenBy (g => g.Min (r => r.Detail.IdDate))
				.ThenBy (g => g.Key.Description, StringComparer.OrdinalIgnoreCase)
				.ThenBy (g => g.Key.FileName, StringComparer.OrdinalIgnoreCase);

			foreach (IGrouping<GroupKey, Row> group in groups)
			{
				// A missing offset sorts as 0, and ties fall back to image id so the page order is
				// stable.
				foreach (Row row in group.OrderBy (r => r.Detail.IdOffset ?? 0).ThenBy (r => r.Detail.Idimageid))
				{
					tree._stack.Add (tree.ToItem (row, group.Key));
				}
			}

			tree.Build ();

			return tree;
		}

		private ImageItem ToItem (Row row, GroupKey key)
		{
			string documentName = Clean (row.DocType?.DocLong);

			// Falls back to the type code when the constant has no long name or the join found
			// none.
			if (documentName.Length == 0)
			{
				documentName = key.DocType;
			}

			ImageItem item = new ImageItem
			{
				StackIndex = _stack.Count,
				ImageId = row.Detail.Idimageid,
				DocType = key.DocType,
				DocName = documentName,
				ParentType = key.ParentType,
				ClaimNumber = key.ClaimNumber,
				Description = key.Description.Length == 0 ? NoDescriptionLabel : key.Description,
				FileName = key.FileName,
				Offset = row.Detail.IdOffset ?? 0,
				Type = (ImageFileType)(row.Detail.IdType ?? 0),
				ScannedBy = Clean (row.Detail.IdScannedBy),
				ScannedDate = row.Detail.IdScannedDate,
				IndexedBy = Clean (row.Detail.IdUser),
				IndexedDate = row.Detail.IdDate,
				LogViews = (row.DocType?.LogViews ?? 0) != 0,
			};

			return item;
		}

		// Category parent -> document -> image group, each group holding its pages.
		private void Build ()
		{
			// Rows can exist yet all be hidden from this user; the tree then shows the same empty
			// node as a case with no images.
			if (_stack.Count == 0)
			{
				BuildEmpty ();

				return;
			}

			// The document type's parent category, the document (type plus claim), then
			// the image group the pages were indexed as.
			ImageTreeNode? parent = null;
			ImageTreeNode? document = null;
			ImageTreeNode? group = null;

			string currentParent = string.Empty;
			string currentDocType = string.Empty;
			string currentClaim = string.Empty;
			string currentDescription = string.Empty;
			string currentFile = string.Empty;

			// docName plus claim number keep claims in the same document type apart; the
			// first image always starts a document.
			string previousDocName = string.Empty;
			// Forces a document node for the first item even when its name matches the empty
			// starting value.
			bool first = true;

			foreach (ImageItem item in _stack)
			{
				if (!Same (item.Description, currentDescription) ||
					!Same (item.ClaimNumber, currentClaim) ||
					!Same (item.DocType, currentDocType) ||
					!Same (item.ParentType, currentParent) ||
					!Same (item.FileName, currentFile))
				{
					if (!Same (item.ParentType, currentParent))
					{
						// An empty parent type makes no category node. Groups sort by parent type
						// first, so empty parents come before any category, and their documents go
						// straight into the roots because parent is still null.
						if (item.ParentType.Length > 0)
						{
							parent = new ImageTreeNode { Label = item.ParentType, Kind = ImageTreeNodeKind.Category };
							_roots.Add (parent);
						}

						currentParent = item.ParentType;
					}

					string documentName = item.ClaimNumber.Length == 0
						? item.DocName
						: item.DocName + " - " + item.ClaimNumber;

					// Consecutive groups with the same document name and type share one document
					// node. For example, two image files of the same document and claim become two
					// page nodes under it.
					if (first || !Same (documentName, previousDocName) || !Same (item.DocType, currentDocType))
					{
						document = AddDocument (parent, documentName, item.StackIndex);
						previousDocName = documentName;
						first = false;
					}

					// New image group whenever a key part other than the category changed.
					if (!Same (item.ClaimNumber, currentClaim) ||
						!Same (item.DocType, currentDocType) ||
						!Same (item.ParentType, currentParent) ||
						!Same (item.FileName, currentFile) ||
						!Same (item.Description, currentDescription))
					{
						// The first item always creates a document, so document is set here; the
						// check only guards the type system.
						if (document != null)
						{
							group = new ImageTreeNode
							{
								Label = item.Description,
								Kind = ImageTreeNodeKind.Page,
								StackIndex = item.StackIndex,
								Item = item,
							};

							document._children.Add (group);
						}
					}
				}

				// An item whose key matches the previous one skips the block above and joins the
				// current group as another page.
				if (group != null)
				{
					group._items.Add (item);
					// Points every image in the group at the same page node, so looking up any
					// page of a file finds that file's node.
					_nodesByImageId [item.ImageId] = group;
				}

				// The parent is not updated here but only when it changes above, because the
				// category decision needs the old value.
				currentDocType = item.DocType;
				currentClaim = item.ClaimNumber;
				currentDescription = item.Description;
				currentFile = item.FileName;
			}
		}

		private ImageTreeNode AddDocument (ImageTreeNode? category, string label, int stackIndex)
		{
			ImageTreeNode node = new ImageTreeNode
			{
				Label = label,
				Kind = ImageTreeNodeKind.Document,
				StackIndex = stackIndex,
			};

			if (category == null)
			{
				_roots.Add (node);
			}
			else
			{
				category._children.Add (node);
			}

			return node;
		}

		private void BuildEmpty ()
		{
			_roots.Add (new ImageTreeNode { Label = NoImagesLabel, Kind = ImageTreeNodeKind.Empty });
		}

		// The restricted document types and the users each one is granted to.
		private static async Task<Dictionary<string, HashSet<string>>> LoadGrantsAsync (
			BankruptcyContext context,
			CancellationToken cancellationToken)
		{
			// Only the type and user columns are read; every grant row is loaded once per tree
			// build.
			var grants = await context.DocTypeUsers
				.AsNoTracking ()
				.Select (u => new
				{
					u.DocType,
					u.UserName,
				})
				.ToListAsync (cancellationToken);

			return grants
				.GroupBy (g => Clean (g.DocType), StringComparer.OrdinalIgnoreCase)
				.ToDictionary (
					g => g.Key,
					g => g.Select (u => Clean (u.UserName)).ToHashSet (StringComparer.OrdinalIgnoreCase),
					StringComparer.OrdinalIgnoreCase);
		}

		// A restricted document type only appears for the users granted to it.
		private static bool IsVisibleTo (Row row, Dictionary<string, HashSet<string>> grants, string userName)
		{
			// A row with no matching document type, or a zero flag, is not restricted.
			if ((row.DocType?.RestrictAccess ?? 0) == 0)
			{
				return true;
			}

			// A restricted type with no grant rows at all stays visible to everyone; only types
			// that have grant rows are limited to the users listed. User names match after
			// trimming, ignoring case.
			return !grants.TryGetValue (Clean (row.Detail.IdDocType), out HashSet<string>? users) || users.Contains (userName);
		}

		// Key parts compare case-insensitively.
		private static bool Same (string? left, string? right)
		{
			return string.Equals (left, right, StringComparison.OrdinalIgnoreCase);
		}

		// Char-padded database values carry trailing blanks.
		private static string Clean (string? value)
		{
			return value?.TrimEnd () ?? string.Empty;
		}

		// The stage-one row: the raw image detail joined to its document type.
		private sealed class Row
		{
			public required ImageDetail Detail { get; init; }

			public DocConstant? DocType { get; init; }
		}

		// The key the rows are grouped by: one image file within a document.
		private sealed record GroupKey (
			string ParentType,
			string DocType,
			string ClaimNumber,
			string Description,
			string FileName)
		{
			// Groups compare case-insensitively, like the database collation.
			public static readonly IEqualityComparer<GroupKey> Comparer = new CaseInsensitive ();

			private sealed class CaseInsensitive : IEqualityComparer<GroupKey>
			{
				public bool Equals (GroupKey? x, GroupKey? y)
				{
					if (ReferenceEquals (x, y))
					{
						return true;
					}

					if (x is null || y is null)
					{
						return false;
					}

					return Same (x.ParentType, y.ParentType) &&
						Same (x.DocType, y.DocType) &&
						Same (x.ClaimNumber, y.ClaimNumber) &&
						Same (x.Description, y.Description) &&
						Same (x.FileName, y.FileName);
				}

				public int GetHashCode (GroupKey key)
				{
					HashCode hash = new HashCode ();

					// Must hash with the same case-insensitive comparer that Equals uses, or keys
					// differing only in case would fall into separate groups.
					hash.Add (key.ParentType, StringComparer.OrdinalIgnoreCase);
					hash.Add (key.DocType, StringComparer.OrdinalIgnoreCase);
					hash.Add (key.ClaimNumber, StringComparer.OrdinalIgnoreCase);
					hash.Add (key.Description, StringComparer.OrdinalIgnoreCase);
					hash.Add (key.FileName, StringComparer.OrdinalIgnoreCase);

					return hash.ToHashCode ();
				}
			}
		}
	}
}
