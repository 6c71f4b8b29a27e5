using System.Collections.Generic;

/// <summary>
/// The heroes listed in the hero book.
/// </summary>
public class BookModel
{
    public List<BookSoulModel> souls = new List<BookSoulModel>();
}
