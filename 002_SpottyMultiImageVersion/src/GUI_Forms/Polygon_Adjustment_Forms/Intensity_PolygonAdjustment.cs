using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


using Spotty_MultiImage_Aux;
using Calculator;
using Spotty_MultiImage_Aux.Data_Objects;

namespace Spotty_MultiImageVersion.GUI_Forms.Polygon_Adjustment_Forms
{
    //extiendo la clase de PolygonAdjustment de Spotty para que no sea abstracta
    public partial class Intensity_PolygonAdjustment : PolygonAdjustment
    {
       
       //constructor
        public Intensity_PolygonAdjustment ( SingleImage_Data data, LineWidth lineWidth )
        {
            // Every control has to exist before initialiseGUI and the loops below touch the
            // splitters, list view and picture boxes.
            InitializeComponent ( );
            this.data = data;
            this.lineWidth = lineWidth;

            //inicializo la m ventana y los demás parámetros
            initialiseGUI ( );

            //copio la configuración inicial de los poligonos
            //para poder restaurarlo luego si es necesario

            for (int i = 0; i < data.firstView.param.rois.Count; i++)
            {
                ImageToROI itr = data.firstView.param.rois[i];
                 
                for (int j = 0; j < itr.rois.Count; j++)
                     
                {
                    // Overflow slots are added only for the first entry's polygons, so
                    // outsideBoundaries is indexed by polygon number within that entry, which is
                    // how redefineBoundingBox and redefineROI_outside read it.
                    if (i == 0)
                    {
                        outsideBoundaries.Add(new int[4]);

                    }
                    // no da error por que se ejecuta on la primena vez que relaizamos la adaptacion 
                    //por lo tanto el usuario puede redefinir loas poligonos pero estos no se habran copiado antes 
                    if(itr.rois[j].regionRelief!=null)
                    {
                        // An existing edge map is reused as is; only the point set is rebuilt from
                        // it.
                        itr.rois[j].points = ImageOperations.getPointsOutOfRegionRelief(itr.rois[j].regionRelief);

                    }
                    else
                    {
                        //buscaos los bordes con el detector de bordes 
                        itr.rois[j].regionRelief = Operations_2D.performCannyEdgeDetection(Operations_2D.convertToFloat(itr.rois[j].selectedROIBoundary), 0, 3);
                        // The grid covers the full image, Height rows of Width flags, so the
                        // stored edge map is in image coordinates rather than local to the
                        // bounding box.
                        List<bool[]> buffer = Operations_2D.initialiseListBoolean(data.image_original_bitmap.Height,data.image_original_bitmap.Width);
                        //bucle que recorre el bounding box del poligono, si en la relief boundary nos dice que es un borde  
                        //ponemos un boolean a true
                        for (int w = itr.rois[j].boundingBox[1].Y; w < itr.rois[j].boundingBox[3].Y; w++)
                        {

                            for (int k = itr.rois[j].boundingBox[0].X; k < itr.rois[j].boundingBox[1].X; k++)
                            {

                                // Canny output is local to the box: the row offset comes from
                                // corner 1's Y and the column offset from corner 0's X. With those
                                // at 20 and 10, image pixel row 25, column 15 reads local [5][5].
                                if (itr.rois[j].regionRelief[w - itr.rois[j].boundingBox[1].Y][k -itr.rois[j].boundingBox[0].X])
                                {

                                    buffer[w][k] = true;
                                }
                                else
                                {
                                    buffer[w][k] = false;
                                }
                            }
                        }
                        //añadimos a la lista de bordes la posiciones de los poligonos con este nuevo metodo de añadir el relif boundary como una lista de booleans
                        itr.rois[j].regionRelief = buffer;
                        // Points are taken from the full-image map, so they are absolute pixel
                        // positions.
                        itr.rois[j].points = ImageOperations.getPointsOutOfRegionRelief(itr.rois[j].regionRelief);

                    }


                }
                // The clone is taken after points and edge maps are filled in, so the saved copy
                // already holds them.
                firstview_copy.Add((ImageToROI)itr.Clone());
            }
            // Same rebuild for the extra images, but no overflow slots are added here.
            for (int i = 0; i < data.secondView.param.rois.Count; i++)
            {
                ImageToROI itr = data.secondView.param.rois[i];


                for (int j = 0; j < itr.rois.Count; j++)

                {
                    if (itr.rois[j].regionRelief != null)
                    {
                        itr.rois[j].points = ImageOperations.getPointsOutOfRegionRelief(itr.rois[j].regionRelief);

                    }
                    else
                    {
                        //buscaos los bordes con el detector de bordes 
                        itr.rois[j].regionRelief = Operations_2D.performCannyEdgeDetection(Operations_2D.convertToFloat(itr.rois[j].selectedROIBoundary), 0, 3);
                        List<bool[]> buffer = Operations_2D.initialiseListBoolean(data.image_original_bitmap.Height, data.image_original_bitmap.Width);
                        //bucle que recorre el bounding box del poligono, si en la relief boundary nos dice que es un borde  
                        //ponemos un boolean a true
                        for (int w = itr.rois[j].boundingBox[1].Y; w < itr.rois[j].boundingBox[3].Y; w++)
                        {

                            for (int k = itr.rois[j].boundingBox[0].X; k < itr.rois[j].boundingBox[1].X; k++)
                            {

                                if (itr.rois[j].regionRelief[w - itr.rois[j].boundingBox[1].Y][k - itr.rois[j].boundingBox[0].X])
                                {

                                    buffer[w][k] = true;
                                }
                                else
                                {
                                    buffer[w][k] = false;
                                }
                            }
                        }
                        //añadimos a la lista de bordes la posiciones de los poligonos con este nuevo metodo de añadir el relif boundary como una lista de booleans
                        itr.rois[j].regionRelief = buffer;
                        itr.rois[j].points = ImageOperations.getPointsOutOfRegionRelief(itr.rois[j].regionRelief);
                    }
                    
                }
                secondView_copy.Add((ImageToROI)itr.Clone());
            }
            //incerto los eventos
            this.pattern_listview.SelectedIndexChanged += new EventHandler ( pattern_listview_SelectedIndexChanged );
            this.image_scroller.Scroll += new ScrollEventHandler ( image_scroller_Scroll );
            
        }

        public void pattern_listview_SelectedIndexChanged ( object sender, EventArgs e )
        {
            //repinto el color de los poligonos selecionados
            repaintROI ( data.image_original_bitmap );
            // The scroller value indexes additionalImages_bitmap; with no extra images only the
            // main view is redrawn.
            if ( data.additionalImages_bitmap.Count > 0 )
            {
                repaintROI_add ( image_scroller.Value, data.additionalImages_bitmap [ image_scroller.Value ] );
            }
        }

        //eventos
        protected void image_scroller_Scroll ( object sender, ScrollEventArgs e )
        {
            //cada vez que selecionamos una nueva imagen 

            //repinto los poligonos
            repaintROI ( data.image_original_bitmap );
            if ( data.additionalImages_bitmap.Count > 0 )
            {
                repaintROI_add(e.NewValue,data.additionalImages_bitmap[ e.NewValue ] );
            }


            GC.Collect ( );

        }

        /// <summary>
        /// Redraws both views from the ROI data as it stands now, then invalidates the form.
        /// </summary>
        public override void undoOperation ( )
        {
            repaintROI ( data.image_original_bitmap );
            if ( data.additionalImages.Count > 0 )
            {
                repaintROI_add ( image_scroller.Value, data.additionalImages_bitmap [ image_scroller.Value ] );
            }
            this.Invalidate ( );
        }

        /// <summary>
        /// Shifts all four corners by right - left in X and down - up in Y. Corners 0 and 1 share
        /// the smaller Y, and corners 0 and 2 share the smaller X.
        /// </summary>
        public override Point[] redefineBoundingBox ( Point[ ] boundingbox, int up, int down, int left, int right, out bool modifications, bool first, int polygonidx )
        {
            // Cleared on every call, so only the latest overflow for this polygon is kept.
            this.outsideBoundaries[polygonidx]=new int[4];
           
            // Edges are tested left, top, right, bottom; only the first one crossed is clamped and
            // recorded, and the method returns at once.
            if ( boundingbox [ 0 ].X - left + right < 0 ) //!-------------------------------------------left +   right -
            {
                //outside boudnary contiene como se ha expedido por encima o por debajo 
                //outside boundary 1 se refiere a la parte izquierda y 2 la parte derecha                
                this.outsideBoundaries [ polygonidx ] [ 1 ] = boundingbox [ 0 ].X - ( left + right );
                modifications = false;
                //modifico el bouding box 

                //esquina inferior izquierda 

                boundingbox [ 0 ].X = 0;
                boundingbox [ 0 ].Y = boundingbox [ 0 ].Y - up + down;
                //esquina superior derecha
                boundingbox [ 1 ].X = boundingbox [ 1 ].X - left + right;
                boundingbox [ 1 ].Y = boundingbox [ 1 ].Y - up + down;

                //esquina 3
                boundingbox [ 2 ].X = 0;
                boundingbox [ 2 ].Y = boundingbox [ 2 ].Y - up + down;

                //esquina 4
                boundingbox [ 3 ].X = boundingbox [ 3 ].X - left + right;
                boundingbox [ 3 ].Y = boundingbox [ 3 ].Y - up + down;

                return boundingbox;
            }

            // The top corners are pinned to row 0 while the bottom ones still move, so the box
            // gets shorter.
            if ( boundingbox [ 0 ].Y - up + down < 0 ) //!-------------------------------------------up +   down -
            {
                
                //por debajo positivo por arriba reegativo en data
                this.outsideBoundaries [ polygonidx ] [ 0 ] = boundingbox [ 0 ].Y - ( up + down );
                modifications = false;
                //esquina inferior izquierda 

                boundingbox [ 0 ].X = boundingbox [ 0 ].X - left + right;
                boundingbox [ 0 ].Y = 0;

                //esquina inferior derecha

                boundingbox [ 1 ].X = boundingbox [ 1 ].X - left + right;
                boundingbox [ 1 ].Y = 0;

                //esquina superior izquierda
                boundingbox [ 2 ].X = boundingbox [ 2 ].X - left + right;
                boundingbox [ 2 ].Y = boundingbox [ 2 ].Y - up + down;

                //esquina superior derecha
                boundingbox [ 3 ].X = boundingbox [ 3 ].X - left + right;
                boundingbox [ 3 ].Y = boundingbox [ 3 ].Y - up + down;

                return boundingbox;
            }
            // Width is the row length of the first layer. The right edge may equal it, because the
            // loops treat corner 1's X as exclusive. With width 100, an edge at 98 moved right 5
            // stores 100 - 103 = -3.
            if(boundingbox [1].X - left + right > data.image_original.data [0].data[0].Length) //!--------------------------------right-
            {

                //por la derecha expedido se guarda en 2 de outside se.positivo
                this.outsideBoundaries [polygonidx] [2] = data.image_original.data [0].data[0].Length-( boundingbox [1].X - left + right);
                //este lo escalamos con data.image_original.data[0].data.Lenght
                modifications = false;
                //esquina inferior izquierda 

                boundingbox [ 0 ].X = boundingbox [0].X - left + right;
                boundingbox [ 0 ].Y = boundingbox [ 0 ].Y - up + down;

                //esquina inferior derecha

                boundingbox [ 1 ].X = data.image_original.data [ 0 ].data[0].Length ;
                boundingbox [ 1 ].Y = boundingbox [ 1 ].Y - up + down;

                //esquina superior izquierda
                boundingbox [ 2 ].X = boundingbox [ 2 ].X - left + right;
                boundingbox [ 2 ].Y = boundingbox [ 2 ].Y - up + down;

                //esquina superior derecha
                boundingbox [ 3 ].X = data.image_original.data [ 0 ].data [ 0 ].Length;
                boundingbox [ 3 ].Y = boundingbox [ 3 ].Y - up + down;
                return boundingbox;
            }
            // Height is the row count of the first layer, and corners 2 and 3 are pinned to it.
            // With height 80, a bottom at 78 moved down 4 stores -2.
            if ( boundingbox [ 2 ].Y - up + down >data.image_original.data [ 0 ].data.Count ) //!---------------------------------------------botton+
            {

                
                this.outsideBoundaries [ polygonidx ] [ 3 ] = data.image_original.data [ 0 ].data.Count-( boundingbox [ 2 ].Y - up + down );
                modifications = false;
                boundingbox [ 0 ].X = boundingbox [ 0 ].X - left + right;
                boundingbox [ 0 ].Y = boundingbox [ 0 ].Y - up + down;


                boundingbox [ 1 ].X = boundingbox [ 1 ].X - left + right;
                boundingbox [ 1 ].Y = boundingbox [ 1 ].Y - up + down;


                boundingbox [ 2 ].X = boundingbox [ 2 ].X - left + right;
                boundingbox [ 2 ].Y = data.image_original.data [ 0 ].data.Count;


                boundingbox [ 3 ].X = boundingbox [ 3 ].X - left + right;
                boundingbox [ 3 ].Y = data.image_original.data [ 0 ].data.Count ;

                return boundingbox;
            }

            //si no nos hemos explusado del bounding box

            boundingbox [ 0 ].X = boundingbox [ 0 ].X - left + right;
            boundingbox [ 0 ].Y = boundingbox [ 0 ].Y - up + down;
            //esquina inferior derecha

            boundingbox [ 1 ].X = boundingbox [ 1 ].X - left + right;
            boundingbox [ 1 ].Y = boundingbox [ 1 ].Y - up + down;

            //esquina superior izquierda
            boundingbox [ 2 ].X = boundingbox [ 2 ].X - left + right;
            boundingbox [ 2 ].Y = boundingbox [ 2 ].Y - up + down;

            //esquina superior derecha
            boundingbox [ 3 ].X = boundingbox [ 3 ].X - left + right;
            boundingbox [ 3 ].Y = boundingbox [ 3 ].Y - up + down;
           
            // True only when the box moved without reaching any edge.
            modifications = true;
            return boundingbox;

        }

        /*la redefinimos para cambiar los valores de :points y selected ROI ya que ahora hemos modificado la forma 
         * del poligono
         * Que modifica  (carpeta ROI.cs):
         * points
         * regionRelief
         * selectedROIoriginalMatrix
         
         */
        public override void redefineROI ( HashSet<Point> points, Point [] boundingbox, int idx, bool first, int Imageidx )//si no le pasamos el point que nos marca la imagen que queremos redefinir pasamos la imagen por defecto
        {
            //creamso el ROi que queremos importar y modificamsoo lo que tenga que ser modificado como por ejemplo 
            //hace cambio del nuevo boudin box al original
            this.Cursor = Cursors.WaitCursor;
         
             RegionOfInterest oroi = null;

            // With first set, idx picks a polygon of the main image in entry 0; otherwise it picks
            // one in extra image Imageidx.
            if ( first )
            {


                oroi = data.firstView.param.rois[ 0 ].rois [ idx ];


            }
            else
            {
                oroi = data.secondView.param.rois [ Imageidx ].rois [ idx ];
            }
            // A new ROI replaces the stored one, so the old object itself is not changed.
            RegionOfInterest nroi = new RegionOfInterest( );

            nroi.points = points;
            nroi.boundingBox = boundingbox;

            nroi.number = oroi.number;


            // Boundary pixels are kept from the old ROI; only where they are placed changes.
            nroi.selectedROIBoundary = oroi.selectedROIBoundary;

            nroi.regionRelief = oroi.regionRelief;

            
            // The edge map is rebuilt only if the old ROI had one; otherwise the null carried over
            // from the old ROI stays.
            if (oroi.regionRelief!=null )
            {
                // Canny runs on the unchanged boundary, and its local result is then written at
                // the new box position, which moves the edges along with the polygon.
                nroi.regionRelief = Operations_2D.performCannyEdgeDetection(Operations_2D.convertToFloat(nroi.selectedROIBoundary), 0, 3);
                List<bool[]> relif = Operations_2D.initialiseListBoolean(data.image_original_bitmap.Height, data.image_original_bitmap.Width);
                // nroi.boundingBox is the same array as boundingbox, so both bounds refer to the
                // new box.
                for (int j = nroi.boundingBox[1].Y; j < boundingbox [3].Y; j++)
                {

                    for (int i = nroi.boundingBox[0].X; i < boundingbox [1].X; i++)
                    {

                        if (nroi.regionRelief[j-boundingbox [1].Y][i-boundingbox [0].X])
                        {

                            relif [ j ] [ i ] = true;
                        }
                        else
                        {
                            relif [ j ] [ i ] = false;
                        }

                    }
                }
                nroi.regionRelief = relif;
            }
            //creamos el nuevo selectedmatrix
            //el nuevo roi puede ser mucho mayor que el anterior ya que lo hemos ampliado de forma 
            //significatica ya que el new roi incorpora los puntos que nos faltavan antes en el poligono
            if ( first )
            {
                // Pixel data is cut again from the main image under the new box, so its size
                // matches the box.
                nroi.selectedROIOriginalMatrix = ImageOperations.extractBoundingBox ( data.image_original.data [ 0 ].data, nroi.boundingBox );
            }
            else
            {

                // Extra images take their pixels from the first layer of image Imageidx.
                nroi.selectedROIOriginalMatrix = ImageOperations.extractBoundingBox ( data.additionalImages [ Imageidx ].data [ 0 ].data, nroi.boundingBox );
            }



            if ( first )
            {                
                data.firstView.param.rois [ 0 ].rois [ idx ] = nroi;                

            }
            else
            {
                
                data.secondView.param.rois [Imageidx] .rois [ idx ] = nroi;
            }
            //hacemos un repintado de las posiciones free de cada poligono 
            repaintROI ( data.image_original_bitmap);
            // The redraw comes after the store above, so the moved polygon is what gets painted.
            if ( data.additionalImages_bitmap.Count > 0 )
            {
                repaintROI_add ( image_scroller.Value, data.additionalImages_bitmap [ image_scroller.Value ] );
            }
            
            this.Cursor = Cursors.Default;
        }
       
        /*
         * Esta redefineROI se usa cuando perseguimos redefinir pero eliminando las partes del poligono que son outside
         */
        public override void redefineROI_outside ( HashSet<Point> points, Point [ ] boundingbox, int idx, bool first, int Imageidx )//si no le pasamos el point que nos marca la imagen que queremos redefinir pasamos la imagen por defecto
        {
            //creamso el ROi que queremos importar y modificamsoo lo que tenga que ser modificado como por ejemplo 
            //hace cambio del nuevo boudin box al original
            this.Cursor = Cursors.WaitCursor;
            RegionOfInterest oroi = null;

            if ( first )
            {


                oroi = data.firstView.param.rois [ 0 ].rois [ idx ];


            }
            else
            {
                oroi = data.secondView.param.rois [ Imageidx ].rois [ idx ];
            }
            RegionOfInterest nroi = new RegionOfInterest( );

            nroi.points = points;
            nroi.boundingBox = boundingbox;

            nroi.number = oroi.number;

            //borro del selectedboundary los puntos que que nos exedemos con los outsides boundaries
            nroi.selectedROIBoundary = ImageOperations.changeSelectedROIBoundary ( oroi.selectedROIBoundary, outsideBoundaries[idx]);

            // The boundary was trimmed with the overflow recorded for this idx by
            // redefineBoundingBox. If nothing is left, no edge map is built and regionRelief is
            // not set on the new ROI.
            if ( oroi.regionRelief != null&& nroi.selectedROIBoundary.Count>0 )
            {
                nroi.regionRelief = Operations_2D.performCannyEdgeDetection ( Operations_2D.convertToFloat ( nroi.selectedROIBoundary ), 0, 3 );
                List<bool[ ]> relif = Operations_2D.initialiseListBoolean ( data.image_original_bitmap.Height, data.image_original_bitmap.Width );
                for ( int j = nroi.boundingBox[1].Y; j < boundingbox [3].Y; j++ )
                {
                    for ( int i = nroi.boundingBox [ 0 ].X; i < boundingbox [ 1 ].X; i++ )
                    {
                        if ( nroi.regionRelief[j-boundingbox [1].Y][i-boundingbox [0].X] )
                        {
                            relif [ j ] [ i ] = true;
                        }
                        else
                        {
                            relif [ j ] [ i ] = false;
                        }
                    }
                }
                nroi.regionRelief = relif;
            }

            //creamos el nuevo selectedmatrix
            //el nuevo roi puede ser mucho mayor que el anterior ya que lo hemos ampliado de forma 
            //significatica ya que el new roi incorpora los puntos que nos faltavan antes en el poligono
            if ( first )
            {
                nroi.selectedROIOriginalMatrix = ImageOperations.extractBoundingBox ( data.image_original.data [ 0 ].data, nroi.boundingBox );
            }
            else
            {

                nroi.selectedROIOriginalMatrix = ImageOperations.extractBoundingBox ( data.additionalImages [ Imageidx ].data [ 0 ].data, nroi.boundingBox );
            }



            if ( first )
            {

                data.firstView.param.rois [ 0 ].rois [ idx ] = nroi;

            }
            else
            {

                data.secondView.param.rois [ Imageidx ].rois [ idx ] = nroi;
            }
            //hacemos un repintado de las posiciones free de cada poligono 
            repaintROI ( data.image_original_bitmap );
            if ( data.additionalImages_bitmap.Count > 0 )
            {
                repaintROI_add ( image_scroller.Value, data.additionalImages_bitmap [ image_scroller.Value ] );
            }
            this.Cursor = Cursors.Default;

        }



        /// <summary>
        /// Esta función Inicializa los valores de la ventana y la lista de poligonos.
        /// </summary>
        public override void initialiseGUI ( )
        {
            image_scroller.Minimum = 0; //el valor minimso es siempre 0////

            if ( data.additionalImages_bitmap.Count == 0 )
            {
                image_scroller.Maximum = 0;
            }

            else if ( data.additionalImages_bitmap.Count == 0 )
            {
                image_scroller.Maximum = 0;
            }
            else
            {
                // Maximum is count - 1, so the scroller value is always a valid bitmap index.
                image_scroller.Maximum = data.additionalImages_bitmap.Count - 1; //el número de imágenes que podmás ver incluyendo  la original en la leyenda
            }
            // With LargeChange at 1 the bar can reach Maximum, since the highest value it can
            // reach is Maximum - LargeChange + 1.
            image_scroller.LargeChange = 1;
            /*La barra no será visible dependiendo de si hay más imágenes o no*/
            if ( this.image_scroller.Maximum == 0 )
            {
                // The bar is hidden when there is one extra image or none.
                image_scroller.Visible = false;
            }
            //pinto la primera imagen en la primera posición del array de imágenes
            if ( data.additionalImages_bitmap.Count > 0 )
            {
                additionalPictureBox.Image = this.data.additionalImages_bitmap [ image_scroller.Value ];
                /*Esto arregla los errores en el caso de que se carge la página y en este punto el
                * programa repaint_all() active el paint event y de error porque todavia no se han importado
                * los poligonos */
                if ( this.data.firstView.param.rois == null )
                {
                    changeEnableMode ( false );
                }
                //pinto la lista
                pattern_listview.Invalidate ( );
            }
            else
            {
                // Without extra images the move buttons stay disabled.
                this.add_left.Enabled =
                    this.add_Right.Enabled =
                    this.add_up.Enabled =
                    this.add_down.Enabled = false;
            }
            automatic_picturebox.Image = ( Bitmap ) data.image_original_bitmap;


            /*populamos la lista vsual*/
            if ( data.firstView.param.rois != null && data.firstView.param.rois.Count > 0 )
            {
                // The list shows only the main image's polygons from entry 0; every item is
                // selected, so all start highlighted.
                for ( int i = 0 ; i < data.firstView.param.rois [ 0 ].rois.Count ; i++ )
                {
                    pattern_listview.Items.Add ( new ListViewItem ( "Polygon " + data.firstView.param.rois [ 0 ].rois [ i ].number.ToString ( ) ) );
                    pattern_listview.Items [ pattern_listview.Items.Count - 1 ].Selected = true;
                }
                // Index 0 is already selected by the loop above.
                pattern_listview.SelectedIndices.Add ( 0 );
            }
            this.Invalidate ( );
        }

        /// <summary>
        /// Get the end of the list of bitmaps
        /// </summary>
        /// <returns>last index of the list</returns>
        public override int getEnd ( )
        {
            // Returns the count, one past the last index: 3 extra images give 3.
            return data.additionalImages.Count;
        }

        /// <summary>
        /// Get the of the start bitmaps
        /// </summary>
        /// <returns>start index</returns>
        public override int getStart ( )
        {
            return 0;
        }
    }
}
