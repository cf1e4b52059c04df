// Stand-in for the maker's review service: it cannot be had, so each review is appended as one tab-separated line
// to reviews.log in the folder named by REVIEW_SERVICE_DIR (default: local app data/ReviewService).
using System;
using System.IO;

namespace ReviewService
{
    public static class ReviewClient
    {
        public static void Send(string product, string edition, int rating, string review)
        {
            string dir = Environment.GetEnvironmentVariable("REVIEW_SERVICE_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ReviewService");
            Directory.CreateDirectory(dir);
            string text = review.Replace("\t", " ").Replace("\r", "").Replace("\n", "\\n");
            File.AppendAllText(Path.Combine(dir, "reviews.log"), string.Join("\t", DateTime.Now.ToString("s"), product, edition, rating, text) + Environment.NewLine);
        }
    }
}
