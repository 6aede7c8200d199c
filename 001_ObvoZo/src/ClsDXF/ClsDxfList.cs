/*
 * An ArrayList of parsed DXF entity objects, dispatched in each method by comparing the full
 * runtime type name as a string. GetVectorFig turns the drawable entities into one ClsVectorFig.
 * GetDXfList applies an INSERT's rotation, scale and position to the entities. Set copies another
 * list into new entity objects, GetBlockData gathers the entries into a ClsDxfBlock, and
 * GetDimensionData reports where the dimension entries sit. Because the checks match exact names,
 * an instance of a derived class matches no branch.
 */
using System;
using System.Collections;
using ObvoZo.ClsVector;
using ObvoZo.Cls2D;

namespace ObvoZo.ClsDXF
{
    public class ClsDxfList : ArrayList
    {
        public void Init()
        {
            Clear();
        }
        /// <summary>
        /// Vertex, insert, block, dimension and leader entries have no branch and are left out.
        /// Polyline, solid and spline entries go through AddList and may contribute several
        /// figures; the others add one each.
        /// </summary>
        public ObvoZo.ClsVector.ClsVectorFig GetVectorFig()
        {
            ObvoZo.ClsVector.ClsVectorFig vfg= new ObvoZo.ClsVector.ClsVectorFig();
            ClsDxfPoint pt;
            ClsDxfLine ln;
            ClsDxfArc ac;
            ClsDxfLwPolyLine lPoly;
            ClsDxfPolyLine poly;
            ClsDxfSolid sld;
            ClsDxfSpline spline;
            ClsDxfText text;
            ClsDxfMtext mText;
            foreach (object o in this)
            {
                if(o.GetType().ToString()== "ObvoZo.ClsDXF.ClsDxfPoint")
                {
                    pt = (ClsDxfPoint)o;
                    vfg.Add(pt.GetPoint());
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfLine")
                {
                    ln = (ClsDxfLine)o;
                    vfg.Add(ln.GetLine());
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfArc")
                {
                    ac = (ClsDxfArc)o;
                    // GetArc returns null for a radius of zero or less, and that value is passed
                    // to vfg.Add unchanged.
                    vfg.Add(ac.GetArc());
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfLwPolyLine")
                {
                    lPoly = (ClsDxfLwPolyLine)o;
                    vfg.AddList(lPoly.GetVectorFig());
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfPolyLine")
                {
                    poly = (ClsDxfPolyLine)o;
                    vfg.AddList(poly.Add());
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfSolid")
                {
                    sld = (ClsDxfSolid)o;
                    vfg.AddList(sld.GetSolid());
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfSpline")
                {
                    spline = (ClsDxfSpline)o;
                    vfg.AddList(spline.GetVectorFigA(0));
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfText")
                {
                    text = (ClsDxfText)o;
                    vfg.Add(text.GetText());
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfMtext")
                {
                    mText = (ClsDxfMtext)o;
                    vfg.Add(mText.GetText());
                }
            }
            return vfg;
        }

        /// <summary>
        /// The same object references are passed to Affine and then added to the result. Where an
        /// entity is a class, as ClsDxfArc is, this list therefore also holds the transformed
        /// geometry, and a second call transforms it again.
        /// </summary>
        public ClsDxfList GetDXfList(ClsDxfInsert dDat)
        {
            ClsAffine aff= new ClsAffine();
            aff.Init();
            // Angl is in degrees, so 90 becomes π/2. The scale comes from SclX, SclY and SclZ, and
            // the translation from the insertion point Sp.
            aff.SetRotateZ(dDat.Angl*Math.PI/180);
            aff.SetScale(dDat.SclX,dDat.SclY,dDat.SclZ);
            aff.SetPararell(dDat.Sp);
            ClsDxfList dList = new ClsDxfList();
            ClsDxfPoint pt;
            ClsDxfLine ln;
            ClsDxfArc ac;
            ClsDxfLwPolyLine lPoly;
            ClsDxfPolyLine poly;
            ClsDxfSolid sld;
            ClsDxfSpline spline;
            ClsDxfText text;
            ClsDxfMtext mText;
            ClsDxfVertex vertex;
            foreach (object o in this)
            {
                if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfPoint")
                {
                    pt = (ClsDxfPoint)o;
                    pt.Affine(aff);
                    dList.Add(pt);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfLine")
                {
                    ln = (ClsDxfLine)o;
                    ln.Affine(aff);
                    dList.Add(ln);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfArc")
                {
                    ac = (ClsDxfArc)o;
                    ac.Affine(aff);
                    dList.Add(ac);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfLwPolyLine")
                {
                    lPoly = (ClsDxfLwPolyLine)o;
                    lPoly.Affine(aff);
                    dList.Add(lPoly);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfPolyLine")
                {
                    poly = (ClsDxfPolyLine)o;
                    poly.Affine(aff);
                    dList.Add(poly);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfSolid")
                {
                    sld = (ClsDxfSolid)o;
                    sld.Affine(aff);
                    dList.Add(sld);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfSpline")
                {
                    spline = (ClsDxfSpline)o;
                    spline.Affine(aff);
                    dList.Add(spline);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfText")
                {
                    text = (ClsDxfText)o;
                    text.Affine(aff);
                    dList.Add(text);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfMtext")
                {
                    mText = (ClsDxfMtext)o;
                    mText.Affine(aff);
                    dList.Add(mText);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfVertex")
                {
                    vertex = (ClsDxfVertex)o;
                    vertex.Affine(aff);
                }

            }
            return dList;
        }


        /// <summary>
        /// Appends the same object references, unlike Set, which creates new entity objects.
        /// </summary>
        public void AddList(ClsDxfList dList)
        {
            foreach (object o in dList)
            {
                this.Add(o);
            }
        }
        /// <summary>
        /// Appends without clearing first. Each supported entry is rebuilt on a new instance
        /// through its type's Set; dimensions, leaders and any other types are not carried over.
        /// </summary>
        public void Set( ClsDxfList dList)
        {
            ClsDxfPoint pt;
            ClsDxfLine ln;
            ClsDxfArc ac;
            ClsDxfLwPolyLine lPoly;
            ClsDxfPolyLine poly;
            ClsDxfSolid sld;
            ClsDxfSpline spline;
            ClsDxfText text;
            ClsDxfMtext mText;
            ClsDxfVertex vertex;
            ClsDxfInsert insert;
            ClsDxfBlock block;
            foreach (object o in dList)
            {
                if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfPoint")
                {
                    pt = new ClsDxfPoint();
                    pt.Set((ClsDxfPoint)o);
                    this.Add(pt);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfLine")
                {
                    ln = new ClsDxfLine();
                    ln.Set((ClsDxfLine)o);
                    this.Add(ln);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfArc")
                {
                    ac  = new ClsDxfArc();
                    ac.Set((ClsDxfArc)o);
                    this.Add(ac);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfLwPolyLine")
                {
                    lPoly  = new ClsDxfLwPolyLine();
                    lPoly.Set((ClsDxfLwPolyLine)o);
                    this.Add(lPoly);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfPolyLine")
                {
                    poly  = new ClsDxfPolyLine();
                    poly.Set((ClsDxfPolyLine)o);
                    this.Add(poly);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfSolid")
                {
                    sld  = new ClsDxfSolid();
                    sld.Set((ClsDxfSolid)o);
                    this.Add(sld);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfSpline")
                {
                    spline = new ClsDxfSpline();
                    spline.Set ((ClsDxfSpline)o);
                    this.Add(spline);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfText")
                {
                    text = new ClsDxfText();
                    text.Set ((ClsDxfText)o);
                    this.Add(text);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfMtext")
                {
                    mText = new ClsDxfMtext();
                    mText.Set ((ClsDxfMtext)o);
                    this.Add(mText);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfVertex")
                {
                    vertex = new ClsDxfVertex();
                    vertex.Set((ClsDxfVertex)o);
                    this.Add(vertex);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfInsert")
                {
                    insert = new ClsDxfInsert();
                    insert.Set((ClsDxfInsert)o);
                    this.Add(insert);
                }
                else if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfBlock")
                {
                    block = new ClsDxfBlock();
                    block.Set((ClsDxfBlock)o);
                    this.Add(block);
                }
            }
        }

        /// <summary>
        /// Each ClsDxfBlock entry is passed to Set on the one result block, and every other entry
        /// is appended to that block's dList in list order.
        /// </summary>
        public ClsDxfBlock GetBlockData()
        {
            ClsDxfBlock block = new ClsDxfBlock();
            ClsDxfBlock blk;

            foreach (object o in this)
            {
                if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfBlock")
                {
                    blk = (ClsDxfBlock)o;
                    block.Set(blk);
                }
                else
                {
                    block.dList.Add(o);
                }
            }
            return block;
        }

        /// <summary>
        /// Each dimension is reported as "Dimension ,&lt;Name&gt;,&lt;index&gt;", where the index
        /// points into this list so a caller can fetch the entry back. A dimension named D1 at
        /// index 4 gives "Dimension ,D1,4", with a space before the first comma.
        /// </summary>
        public ArrayList GetDimensionData()
        {
            ArrayList dList = new ArrayList();
            int nn = this.Count;
            for (int cn = 0; cn < nn; cn++)
            {
                object o = this[cn];
                if (o.GetType().ToString() == "ObvoZo.ClsDXF.ClsDxfDimension" )
                {
                    ClsDxfDimension dim = (ClsDxfDimension)o;
                    string strs = "Dimension ," + dim.Name + "," + cn.ToString();
                    dList.Add(strs);
                }
            }
            return dList;
        }
    }
}
