using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Core
{
    /// <summary>
    /// 用于实现一个属性，以便 PropertyGrid 和 Log 输出时使用。
    /// </summary>
    public interface IDisplayName
    {
        /// <summary>
        /// Display-only value, so it is excluded from JSON and hidden from property editors.
        /// </summary>
        [JsonIgnore]
        [Browsable(false)]
        string DisplayName { get; }
    }
}
