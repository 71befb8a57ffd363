namespace UMLight.GraphicInterface.Drawable
{
    /// <summary>
    /// Interface de dessin d'element
    /// </summary>
    internal interface InterfaceDrawable
    {
        /// <summary>
        /// permet de savoir si le composant est actuellement selectionné
        /// </summary>
        /// <returns></returns>
        bool getSelect();

        /// <summary>
        /// permet l'effacement de l'élement du dessin
        /// </summary>
        void clear();

        /// <summary>
        /// permet le dessin de l'élement
        /// </summary>
        void draw();

        /// <summary>
        /// permet de selectionner l'élement (methode de visuelle)
        /// </summary>
        void select();

        /// <summary>
        /// permet de déselectionner l'élement (methode de visuel)
        /// </summary>
        void unselect();

        /// <summary>
        /// permet de savoir si un point se trouve sur un élement
        /// </summary>
        /// <param name="x">coodonée X du point</param>
        /// <param name="y">coordonée Y du point</param>
        /// <returns>vrai si le point est sur l'élement</returns>
        bool getInCoord(int x, int y);

        /// <summary>
        /// permet le déplacement de l'élement
        /// </summary>
        /// <param name="x">nouvelle coordonnéee X de l'élement</param>
        /// <param name="y">nouvelle coordonnéee Y de l'élement</param>
        void move(int x, int y);

    }
}
