/*
 * Tags a method with a CodeRegion. GetCodeRegion returns the first one found among the method's
 * attributes, inherited ones included, or Unknown when there is none.
 */
using System;
using System.Reflection;

namespace Google.Maps.Logging {
internal class CodeRegionAttribute : Attribute {
  private readonly CodeRegion CodeRegion;

  public CodeRegionAttribute(CodeRegion codeRegion) {
    CodeRegion = codeRegion;
  }

  public static CodeRegion GetCodeRegion(MethodBase method) {
    foreach (var x in method.GetCustomAttributes(true)) {
      var simpleAttribute = x as CodeRegionAttribute;
      if (simpleAttribute != null) {
        return simpleAttribute.CodeRegion;
      }
    }

    return CodeRegion.Unknown;
  }
}
}
