using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using System;
using System.Collections.Generic;

namespace Valdera.Kernel.Meta.Marker
{
  internal class SbfMarkerBuilder
  {
    internal UbiProperty[] PropertiesToQueryForMarkers { get; private set; }

    private Int32[] _indicesOfPropertyOfIndex;
    private Int32[] _indicesOfPropertyOfPK;

    private readonly ISbfPropertyContainer _propContainer;
    private readonly UbiBaseObject.Factory _factory;

    internal SbfMarkerBuilder(ISbfPropertyContainer propContainer, UbiBaseObject.Factory factory)
    {
      _propContainer = propContainer;
      _factory = factory;

      BuildIndicesToQueryForMarkers();
    }

    private void BuildIndicesToQueryForMarkers()
    {
      // The index properties come first, in their own order, so positions 0 to n-1 hold the index
      // values; primary key columns not already present are added after them, matched by name.
      List<UbiProperty> columsToQuery = new List<UbiProperty>(_propContainer.Properties);
      // Les colonnes qui constituent la clÃ© primaire de l'entity.
      foreach (UbiProperty prop in _factory.PrimaryKey.Properties)
      {
        bool isIn = false;
        for (int i = 0; i < columsToQuery.Count; i++)
        {
          if (columsToQuery[i].Name == prop.Name)
          {
            isIn = true;
            break;
          }
        }
        if (!isIn)
        {
          columsToQuery.Add(prop);
        }
      }
      PropertiesToQueryForMarkers = columsToQuery.ToArray();

      // Un tableau qui associe chaque Property de l'index aux index dans PropertiesToQueryForMarkers qui contiennent les mÃªmes Property.

      // un tableau dont les valeurs de 0 Ã  PartialIndexMarker.NbProp
      _indicesOfPropertyOfIndex = new Int32[_propContainer.Properties.Length];
      for (Int32 i = 0; i < _indicesOfPropertyOfIndex.Length; i++)
        _indicesOfPropertyOfIndex[i] = i;

      _indicesOfPropertyOfPK = _indicesOfPropertyOfIndex;
      // La clÃ© primaire n'est pas forcÃ©ment incluse dans l'index, c'est le cas quand la "totalitÃ©" de la clÃ© primaire est une interface.
      // Dans ce cas la clÃ© primaire est directement stockÃ©e dans les markers, toute Ã©ventuelle interface de la clÃ© primaire ne peut donc pas Ãªtre retrouvÃ©e 
      // Ã  partir des valeurs des colonnes retournÃ©es par la requÃªte.
      UbiProperty[] pkProperties = _factory.PrimaryKey.Properties;
      // If the index has A,B and the key has B,C, the columns become A,B,C and the key positions
      // become 1,2.
      _indicesOfPropertyOfPK = new Int32[pkProperties.Length];
      Int32 pkI = 0;
      foreach (UbiProperty keyProp in pkProperties)
      {
        for (Int32 iP = 0; iP < columsToQuery.Count; iP++)
        {
          if (columsToQuery[iP].Name == keyProp.Name)
          {
            _indicesOfPropertyOfPK[pkI++] = iP;
            break;
          }
        }
      }

    }

    /// <summary>
    /// Reads columns one after another; a property that takes several SQL columns moves the column
    /// index past all of them, so a two-column property followed by another property reads that
    /// next property at column 2.
    /// </summary>
    internal SbfMarker InitMarkerFromSql(UbiCache cache, SbfSqlDialect dialect, UbiSqlResultSet rs)
    {
      Int32 colIndex = 0;
      UbiProperty[] props = PropertiesToQueryForMarkers;
      Object[] values = new Object[props.Length];
      for (Int32 i = 0; i < props.Length; i++)
      {
        values[i] = props[i].GetSqlValue(cache, dialect, rs, colIndex);
        colIndex += props[i].SqlColumnCount;
      }
      // Contenu de l'index
      Object[] keyContent = new Object[_indicesOfPropertyOfIndex.Length];
      for (Int32 iK = 0; iK < _indicesOfPropertyOfIndex.Length; iK++)
        keyContent[iK] = values[_indicesOfPropertyOfIndex[iK]];
      // ClÃ© primaire
      Object[] primaryKeyValues = new Object[_indicesOfPropertyOfPK.Length];
      for (Int32 ipk = 0; ipk < _indicesOfPropertyOfPK.Length; ipk++)
        primaryKeyValues[ipk] = values[_indicesOfPropertyOfPK[ipk]];
      SbfMarker marker = new SbfMarker(_propContainer, _factory, keyContent, primaryKeyValues);
      return marker;
    }

  }
}
