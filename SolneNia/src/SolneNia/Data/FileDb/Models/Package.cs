/*
 * Package table row, plus the package and product kinds that Source uses to place the package
 * file.
 */
using System;
using SQLite;

namespace SolneNia.Data.FileDb.Models
{
    public class Package
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public int GameId { get; set; }
        /// <summary>
        /// Source only distinguishes 0 and 1, and only for DLC games.
        /// </summary>
        public int Priority { get; set; }
        public PackageType Type { get; set; }
        public string Filename { get; set; }
    }

    public enum PackageType
    {
        /// <summary>
        /// Client is 0 and Simulation is 1, which is the order FindAll sorts packages by.
        /// </summary>
        Client, Simulation
    }
}

namespace SolneNia.Data.FileDb
{
    public enum ProductType
    {
        /// <summary>
        /// Source has its own path rule for BG and DLC; EP, SP and SDX share the general rule.
        /// </summary>
        BG, EP, SP, DLC, SDX
    }
}
