<?xml version="1.0" encoding="utf-8"?>
<!-- Stand-in for the Windows Phone SDK's markup compiler: writes the generated half of a XAML file's
     x:Class, a field for each x:Name and InitializeComponent(). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
                xmlns:x="http://schemas.microsoft.com/winfx/2006/xaml">
  <!-- Whitespace alone is dropped from this file as it is read, so it stands beside other text. -->
  <xsl:output method="text" encoding="utf-8"/>
  <xsl:param name="assembly"/>
  <xsl:param name="file"/>

  <xsl:template match="/*">
    <xsl:text>namespace </xsl:text><xsl:value-of select="substring-before(@x:Class, '.')"/>
    <xsl:text>&#10;{&#10;&#9;partial class </xsl:text><xsl:value-of select="substring-after(@x:Class, '.')"/>
    <xsl:text>&#10;&#9;{&#10;</xsl:text>
    <xsl:for-each select="//*[@x:Name]">
      <xsl:text>&#9;&#9;internal </xsl:text><xsl:apply-templates select="." mode="type"/>
      <xsl:value-of select="concat(' ', @x:Name, ';&#10;')"/>
    </xsl:for-each>
    <xsl:text>&#10;&#9;&#9;public void InitializeComponent()&#10;&#9;&#9;{&#10;</xsl:text>
    <xsl:text>&#9;&#9;&#9;System.Windows.Application.LoadComponent(this, new System.Uri("/</xsl:text>
    <xsl:value-of select="$assembly"/>;component/<xsl:value-of select="$file"/>
    <xsl:text>", System.UriKind.Relative));&#10;</xsl:text>
    <xsl:for-each select="//*[@x:Name]">
      <xsl:value-of select="concat('&#9;&#9;&#9;', @x:Name, ' = (')"/>
      <xsl:apply-templates select="." mode="type"/>
      <xsl:text>)FindName("</xsl:text><xsl:value-of select="@x:Name"/><xsl:text>");&#10;</xsl:text>
    </xsl:for-each>
    <xsl:text>&#9;&#9;}&#10;&#9;}&#10;}&#10;</xsl:text>
  </xsl:template>

  <!-- The element's CLR type: a clr-namespace prefix names it, else Silverlight's controls. -->
  <xsl:template match="*" mode="type">
    <xsl:choose>
      <xsl:when test="starts-with(namespace-uri(), 'clr-namespace:')">
        <xsl:value-of select="substring-before(substring-after(namespace-uri(), ':'), ';')"/>
      </xsl:when>
      <xsl:otherwise>System.Windows.Controls</xsl:otherwise>
    </xsl:choose>
    <xsl:text>.</xsl:text><xsl:value-of select="local-name()"/>
  </xsl:template>
</xsl:stylesheet>
