/*
 * Measures a host assembly by the planes that bound its main element. The main element of an
 * AssemblyInstance is found and its layer faces are gathered. Bounding planes are then built from
 * those faces and a value taken from its FramingHost. Each public method returns the distance
 * between one pair of opposite planes. Planes are cached per element UniqueId for the life of the
 * instance, and every path that fails or finds nothing yields 0 rather than an exception.
 */
using System;
using System.Collections.Generic;
using EvdaNex.ElementExtentions;
using EvdaNex.ElementUtils;
using EvdaNex.GeometryAnalyzer.Models;
using EvdaNex.GeometryAnalyzer.Utils;
using EvdaNex.GeometryAnalyzer.ValueObjects;
using EvdaNex.PanelPacker.Services.Factories;
using EvdaNex.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using EvdaNex.Utilities;
using EvdaNex.Geometry.Extensions;
using Autodesk.Revit.DB;

using FaceInfo=EvdaNex.GeometryAnalyzer.Models.FaceInfo;
namespace EvdaNex.PanelPacker.Services.PropertiesCollector;

public class HostAssemblyBoundaryCalculator
{
    private DocumentContainer _docH;
    /// <summary>
    /// Keyed by UniqueId. A null entry is stored but never served, so an element whose planes came
    /// out null is recomputed on each call.
    /// </summary>
    Dictionary<string, BoundingPlanes> _cachedBoundingPlanes = new Dictionary<string, BoundingPlanes>();

    public HostAssemblyBoundaryCalculator(DocumentContainer docH)
    {
        _docH = docH;
    }


    private BoundingPlanes Provide(Element e)
    {
        BoundingPlanes boundingPlanes = null;
        try
        {
            // Only host objects have the layer faces read below. Anything else, including null,
            // gets null.
            if (e is not HostObject
               )
            {
                return boundingPlanes;
            }


            if (_cachedBoundingPlanes.ContainsKey(e.UniqueId) && _cachedBoundingPlanes[e.UniqueId] != null)
            {
                return _cachedBoundingPlanes[e.UniqueId];
            }


            // The planes need a value derived from Fv, so a missing Fv ends here with null.
            var framHost = new FramingHost(e);
            if (framHost?.Fv == null)
            {
                return boundingPlanes;
            }

            var faces = CollectFaces(e);

            if (CollectionUtils.IsNullOrEmptyIList(faces))
            {
                return boundingPlanes;
            }

            boundingPlanes =
                BoundingPlanesUtils.CreateBoundingPlanes(
                faces,
                     framHost.Fv.GetPV(framHost.Fv.Normal)
                );


            if (!_cachedBoundingPlanes.ContainsKey(e.UniqueId))
            {
                _cachedBoundingPlanes.Add(e.UniqueId, boundingPlanes);
            }
            else
            {
                _cachedBoundingPlanes[e.UniqueId] = boundingPlanes;
            }
        }
        catch (Exception ex)
        {

        }

        return boundingPlanes;
    }

    private List<FaceInfo> CollectFaces(Element e)
    {
        List<FaceInfo> result = new List<FaceInfo>();
        try
        {
            List<FaceInfo> facesTop = null;
            List<FaceInfo> facesbottom = null;
            // Roofs and floors are bounded by their top and structure layer faces; walls and other
            // hosts by the side finish and side core faces. Both sets go into one list. An
            // exception in either lookup comes before any AddRange, so it leaves the list empty.
            if (e is RoofBase || e is Floor)
            {
                facesTop = FaceInfo.GetFacesInfo(e as HostObject, LayerType.Top);
                facesbottom = FaceInfo.GetFacesInfo(e as HostObject, LayerType.Structure);
            }
            else
            {
                facesTop = FaceInfo.GetFacesInfo(e as HostObject, LayerType.SideFaceFinish);
                facesbottom = FaceInfo.GetFacesInfo(e as HostObject, LayerType.SideFaceCore);
            }

            if (!CollectionUtils.IsNullOrEmptyIList(facesTop))
            {
                result.AddRange(facesTop);
            }

            if (!CollectionUtils.IsNullOrEmptyIList(facesbottom))
            {
                result.AddRange(facesbottom);
            }
        }
        catch (Exception ex)
        {

        }

        return result;
    }

    public double CalculateByBoundaryThickness(Element e)
    {
        try
        {
            // A non-assembly e becomes null through the cast. The result is 0 when no planes come
            // back. For example, Front and Back planes 0.5 apart give 0.5.
            BoundingPlanes boundingPlanes = Provide(AssemblyUtils.GetMainElementOfAssembly(e as AssemblyInstance));

            return boundingPlanes?.Front.DistanceTo(boundingPlanes.Back) ?? 0;
        }
        catch (Exception ex)
        {
        }

        return 0;
    }

    public double CalculateByBoundaryLength(Element e)
    {
        try
        {
            BoundingPlanes boundingPlanes = Provide(AssemblyUtils.GetMainElementOfAssembly(e as AssemblyInstance));

            // Same lookup as the thickness calculation, measured between the Left and Right planes
            // instead.
            return boundingPlanes?.Left.DistanceTo(boundingPlanes.Right) ?? 0;
        }
        catch (Exception ex)
        {
        }

        return 0;
    }

    public double CalculateByBoundaryHeight(Element e)
    {
        try
        {
            BoundingPlanes boundingPlanes = Provide(AssemblyUtils.GetMainElementOfAssembly(e as AssemblyInstance));


            // Same lookup again, measured between the Bottom and Top planes.
            return boundingPlanes?.Bottom.DistanceTo(boundingPlanes.Top) ?? 0;
        }
        catch (Exception ex)
        {
        }

        return 0;
    }
}
