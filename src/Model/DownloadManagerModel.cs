/*
 * Data holder for a downloadable item plus library clearance details; with no access modifier the
 * class is internal to its assembly, and Downloads can carry more entries.
 */
using System.Collections.Generic;

namespace VallaVik.Model
{
	class DownloadManagerModel
	{
		public int DownloadId { get; set; }
		public string DownloadTitle { get; set; }

		public string DownloadLink { get; set; }

		public int UserType { get; set; }

		public string FileName { get; set; }

		public int LibraryClearanceId { get; set; }

		public string AcademicSession { get; set; }

		public string LibraryStatus { get; set; }

		public  List<DownloadManagerModel> Downloads { get; set; }

	}
}
