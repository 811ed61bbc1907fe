/*
 * Each method builds a place finder at run time from an assembly-qualified type name, so no
 * compile-time reference to the implementing assembly is needed. The method resolves the type,
 * picks the public constructor whose parameters match the arguments, invokes it and casts the
 * result to IPlaceFinder. Any exception on that path is logged and swallowed, and the method then
 * returns null, so callers must check the result. Some lookups pass throwOnError true and others
 * use the plain overload. Both kinds of failure end in the same catch.
 */
namespace Jalterex.Gps
{
	using System;
    using System.Reflection;
    using Jalterex.Logging;

	/// <summary>
	/// Class gets specified place finder implementation.
	/// </summary>
	public static class PlaceFinderFactory
	{
		/// <summary>
		/// Dll Logger
		/// </summary>
		private static ILog log = LogManager.GetLogger();

		/// <summary>
		/// Creates AKIS place finder client.
		/// </summary>
		/// <param name="akisLayerMappingsFilePath">string - file path</param>
		/// <param name="mapName">AKIS map name</param>
		/// <returns>Place finder instance</returns>
		public static IPlaceFinder CreateAkisPlaceFinder(string akisLayerMappingsFilePath, string mapName)
		{
			// Stays null unless lookup, constructor call and cast all succeed.
			IPlaceFinder placeFinder = null;

			try
			{
				// With throwOnError true and ignoreCase false, a missing assembly or type throws
				// here with the loader's reason, and the name must match exactly in case.
				Type theType = Type.GetType("Jalterex.AkisReverseGeocoding.AkisPlaceFinder,AkisReverseGeocoding", true, false);
                // GetConstructor returns null when no public constructor takes exactly two
                // strings. Invoke then throws NullReferenceException, which the catch turns into a
                // null result.
                ConstructorInfo constructor = theType.GetConstructor(new Type[] {typeof(string), typeof(string)});
                // An instance that does not implement IPlaceFinder fails this cast with
                // InvalidCastException.
                placeFinder = (IPlaceFinder)constructor.Invoke(new object[] {akisLayerMappingsFilePath, mapName});
			}
			catch(Exception ex)
			{
				// The exception is only logged; the caller sees nothing but the null return.
				log.Error("TCoreLib.Gps.PlaceFinderFactory.CreateAkisPlaceFinder while creating AkisPlaceFinder", ex);
			}

			return placeFinder;
		}

		/// <summary>
		/// Creates database place finder client
		/// </summary>
		/// <returns>Place finder instance</returns>
		public static IPlaceFinder CreateDbPlaceFinder()
		{
			IPlaceFinder placeFinder = null;

			try
			{
				// The one-argument Type.GetType returns null instead of throwing when the type
				// cannot be found. That failure then surfaces as a NullReferenceException on the
				// next line, still inside the try.
				Type theType = Type.GetType("Jalterex.DbReverseGeocoding.DbPlaceFinder,DbReverseGeocoding");
                // An empty Type array selects the public parameterless constructor.
                ConstructorInfo constructor = theType.GetConstructor(new Type[] {});
                placeFinder = (IPlaceFinder)constructor.Invoke(new object[] {});
            }
			catch(Exception ex)
			{
                log.Error("TCoreLib.Gps.PlaceFinderFactory.CreateAkisPlaceFinder while creating DbPlaceFinder", ex);
            }

			return placeFinder;
		}

		/// <summary>
		/// Creates Map24 place finder client.
		/// </summary>
		/// <returns>Place finder instance</returns>
		public static IPlaceFinder CreateMap24PlaceFinder()
		{
			IPlaceFinder placeFinder = null;

			try
			{
                // Same non-throwing lookup as the database finder, so a missing type is reported
                // as a NullReferenceException.
                Type theType = Type.GetType("Jalterex.Map24ReverseGeocoding.Map24PlaceFinder,Map24ReverseGeocoding");
                ConstructorInfo constructor = theType.GetConstructor(new Type[] { });
                placeFinder = (IPlaceFinder)constructor.Invoke(new object[] { });
            }
			catch(Exception ex)
			{
                log.Error("TCoreLib.Gps.PlaceFinderFactory.CreateMap24PlaceFinder while creating Map24PlaceFinder", ex);
            }

			return placeFinder;
		}

		/// <summary>
		/// Creates MapX place finder client.
		/// </summary>
		/// <param name="mapXLayerMappingsFilePath">string - file path</param>
		/// <returns>Place finder instance</returns>
		public static IPlaceFinder CreateMapXPlaceFinder(string mapXLayerMappingsFilePath)
		{
			IPlaceFinder placeFinder = null;

			try
			{
				// Throwing, case-sensitive lookup, as for the AKIS finder.
				Type theType = Type.GetType("Jalterex.MapXReverseGeocoding.MapXPlaceFinder,MapXReverseGeocoding",true,false);
                // Requires a public constructor taking a single string, the layer mappings path.
                ConstructorInfo constructor = theType.GetConstructor(new Type[] { typeof(string) });
                placeFinder = (IPlaceFinder)constructor.Invoke(new object[] { mapXLayerMappingsFilePath });
			}
			catch(Exception ex)
			{
                log.Error("TCoreLib.Gps.PlaceFinderFactory.CreateMapXPlaceFinder while creating MapXPlaceFinder", ex);
            }

			return placeFinder;
		}

		/// <summary>
		/// Creates MapCenter place finder client.
		/// </summary>
		/// <returns>Place finder instance</returns>
		public static IPlaceFinder CreateMapCenterPlaceFinder()
		{
			IPlaceFinder placeFinder = null;

			try
			{
				Type theType = Type.GetType("Jalterex.MapCenterReverseGeocoding.MapCenterPlaceFinder,MapCenterReverseGeocoding");
                ConstructorInfo constructor = theType.GetConstructor(new Type[] {});
                placeFinder = (IPlaceFinder)constructor.Invoke(new object[] {});
            }
			catch(Exception ex)
			{
                log.Error("TCoreLib.Gps.PlaceFinderFactory.CreateMapCenterPlaceFinder while creating MapCenterPlaceFinder", ex);
            }

			return placeFinder;
		}

		/// <summary>
		/// Creates OpenStreetMaps place finder client
		/// </summary>
		/// <returns></returns>
		public static IPlaceFinder CreateOsmPlaceFinder()
		{
			IPlaceFinder placeFinder = null;
			try
			{
				Type theType = Type.GetType("Jalterex.OsmReverseGeocoding.OsmPlaceFinder,OsmReverseGeocoding");
                ConstructorInfo constructor = theType.GetConstructor(new Type[] {});
                placeFinder = (IPlaceFinder)constructor.Invoke(new object[] {});
            }
			catch(Exception ex)
			{
                log.Error("TCoreLib.Gps.PlaceFinderFactory.CreateOsmPlaceFinder while creating OsmPlaceFinder", ex);
            }

			return placeFinder;
		}

		/// <summary>
		/// Creates MapXtreme place finder client.
		/// </summary>
		/// <param name="mapXtremeLayerMappingsFilePath">string - file path</param>
		/// <returns>Place finder instance</returns>
		public static IPlaceFinder CreateMapXtremePlaceFinder(string mapXtremeLayerMappingsFilePath)
		{
			IPlaceFinder placeFinder = null;

			try
			{
				// Throwing lookup; the type must offer a constructor taking the mappings path.
				Type theType = Type.GetType("Jalterex.MapXtremeReverseGeocoding.MapXtremePlaceFinder,MapXtremeReverseGeocoding",true,false);
                ConstructorInfo constructor = theType.GetConstructor(new Type[] { typeof(string) });
                placeFinder = (IPlaceFinder)constructor.Invoke(new object[] { mapXtremeLayerMappingsFilePath });
			}
			catch(Exception ex)
			{
                log.Error("TCoreLib.Gps.PlaceFinderFactory.CreateMapXtremePlaceFinder while creating MapXtremePlaceFinder", ex);
            }

			return placeFinder;
		}

        /// <summary>
		/// Creates MapXtreme place finder client.
		/// </summary>		
		/// <returns>Place finder instance</returns>
		public static IPlaceFinder CreateMapXtremePlaceFinder()
        {
            IPlaceFinder placeFinder = null;

            try
            {
                // Unlike the overload above, this uses the non-throwing lookup and the
                // parameterless constructor, so the same type can be built with or without a
                // mappings file.
                Type theType = Type.GetType("Jalterex.MapXtremeReverseGeocoding.MapXtremePlaceFinder,MapXtremeReverseGeocoding");
                ConstructorInfo constructor = theType.GetConstructor(new Type[] { });
                placeFinder = (IPlaceFinder)constructor.Invoke(new object[] { });
            }
            catch (Exception ex)
            {
                log.Error("TCoreLib.Gps.PlaceFinderFactory.CreateMapXtremePlaceFinder while creating MapXtremePlaceFinder", ex);
            }

            return placeFinder;
        }
    }
}
