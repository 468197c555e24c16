/*
 * Bit flags that OR together; ConstantType plus ConstantGroup gives 3.
 */
namespace SolneNia.Data.IO.Package
{
  using System;

  [Flags]
  public enum IndexFlags : uint
  {
    None = 0,
    ConstantType = 1,
    ConstantGroup = 2,
    ConstantInstanceEx = 4
  }
}
