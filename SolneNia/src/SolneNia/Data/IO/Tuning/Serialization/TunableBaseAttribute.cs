/*
 * Abstract attribute base that keeps a tag string from subclasses and a Name serialized as XML
 * attribute "n".
 */
using System;
using System.Xml.Serialization;

namespace SolneNia.Data.IO.Tuning.Serialization;

public abstract class TunableBaseAttribute : Attribute
{
  protected TunableBaseAttribute(string tag) {
    this.tag = tag;
  }

  [XmlAttribute("n")]
  public string Name { get; set; }

  private string tag;
}
