/*
 * Database row for one package file, recording its owning game, priority, type and filename.
 */
using SQLite;

namespace SolneNia.Data.FileDb.Models;

public class Package
{
    [PrimaryKey]
    [AutoIncrement]
    public int Id { get; set; }

    public int GameId { get; set; }
    public int Priority { get; set; }
    public PackageType Type { get; set; }
    public string Filename { get; set; }
}
