/*
 * Database row describing one installed game product: its version, names, install and delta paths,
 * enabled flag and product type.
 */
using SQLite;

namespace SolneNia.Data.FileDb.Models;

public class Game
{
    [PrimaryKey]
    [AutoIncrement]
    public int Id { get; set; }

    public string ProductVersion { get; set; }
    public string Name { get; set; }
    public string DisplayName { get; set; }
    public string Path { get; set; }
    public string DeltaPath { get; set; }
    public bool Enabled { get; set; }
    public ProductType ProductType { get; set; }
}
